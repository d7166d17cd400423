#!/usr/bin/env bash
# Stand-in for the GPS receiver: builds ComPlay, makes a pair of pseudo-terminals, writes
# sample.nmea into one end a sentence a second, over and over, and starts ComPlay, whose port is
# the other end: type /tmp/complay-gps (in $TMPDIR, where set) and press Start.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
port=${TMPDIR:-/tmp}/complay-gps
dotnet build "$here/../../src/ComPlay.csproj" -nologo -v q
gcc -shared -fPIC -o "$here/ptyshim.so" "$here/ptyshim.c" -ldl
socat pty,raw,echo=0,link="$port" pty,raw,echo=0,link="$port-receiver" &
pids=$!
trap 'kill $pids 2>/dev/null' EXIT
while [ ! -e "$port-receiver" ]; do sleep 0.1; done
while true; do
    while IFS= read -r sentence; do
        [[ $sentence == \$* ]] || continue
        printf '%s\r\n' "$sentence"
        sleep 1
    done < "$here/sample.nmea"
done > "$port-receiver" &
pids="$pids $!"
echo "GPS stand-in: open the port $port"
LD_PRELOAD="$here/ptyshim.so" mono "$here/../../src/bin/Debug/net48/ComPlay.exe"
