using System;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Globalization;

namespace ComPlay
{
    public class GPSDataParser
    {
        private bool lat = true;
        private bool lon = false;

        /**
         * Regex para parsear latitudes y longitudes inexactas del 
         * tipo x,xxx...0000...  e.g. 40.0000000
         * */
        Regex regex1 = new Regex(@"[0*]");
        /**
         * Regex para parsear latitudes y longitudes inexactas del 
         * tipo x,000 ... 000  o x,0 ... 0  e.g. 40.0000
         * */
        Regex regex2 = new Regex(@"[0*][.][0*]");

        public GPSDataParser()
        { }
        /*        
        $GPRMC,170204.50,A,3743.54668,N,12137.30712,W,0.229,,120406,,,A*7D
        $GPRMC,170205.50,A,3743.53940,N,12137.31612,W,0.075,,120406,,,A*7A
        $GPRMC,170206.50,A,3743.54436,N,12137.32111,W,1.274,,120406,,,A*76
        $GPRMC,$UTC,$A,LAT,$N,LONG,$W,VEL,$UTC2,$DATE,$XX,$YY,$LL*CHECKSUM
         * UTC = UTC of position fix, hhmmss.ss
         * A = A for active; V for void (military)
         * LAT = latitude of position
         * N = North
         * LONG = Longitude of position
         * W = West
         * VEL = Velocity over ground in knots
         * UTC2 = UTC Date of position fix, ddmmyy
         * DATE = date of position fix
         * XX = Magnetic variation value
         * YY = Magnetic variation direction (E or W)
         * LL = Checksum
        */
        public string[] GetCoordinates(string gpsData)
        {
            string[] gpses = gpsData.Split('\n');
            StringBuilder gpsOutput = new StringBuilder();
            // Stops one short of the last piece, because text after the final newline may be an
            // incomplete sentence.
            for (int i = 0; i < gpses.Length - 1; i++)
            {
                // para cada una de las líneas recibidas
                string[] elements = gpses[i].Split(',');
                // Only $GPRMC is used. A trailing '\r' stays on the last field, which is never
                // read.
                if (elements[0].Equals("$GPRMC"))
                {
                    if (elements[2].Equals("A"))
                    {
                        if (!regex1.IsMatch(elements[2]) && !regex2.IsMatch(elements[2]))
                        {
                            // en verdadero caso de uso
                            gpsOutput.Append(
                                    convertCoordinate(elements[5], elements[6], lon) + "|" + // longitude
                                    convertCoordinate(elements[3], elements[4], lat) + "|" + // latitude
                                    convertSpeed(elements[7]) + "|" +
                                    convertTimestamp(elements[9], elements[1]) +
                                "\n");
                        }
                    }
                }
            }

            // Every record ends in '\n', so the array always ends with an empty string. With no
            // usable sentence, that empty string is all it holds.
            return gpsOutput.ToString().Split('\n');
        }
        /*
                Latitude         N  34 03.0602   (34.0510A)
                --> (34) + (03.0602/60) = 34.0510A

                Longitude        W 118 09.9622   (118.1660A)
                --> (118) + (9.9622/60) = 118.1660166
        */
        public string convertCoordinate(string NMEACoord, string hemi, bool type)
        {
            // Degrees take 2 digits for latitude and 3 for longitude, and the rest is minutes.
            // E.g. "3743.54668",N gives 37 + 43.54668/60 = 37.725778. "12137.30712",W gives -(121
            // + 37.30712/60) = -121.621785.
            int len;
            if (type == lat) // latitude
                len = 2;
            else
                len = 3;
            try
            {
                string degrees = NMEACoord.Substring(0, len);
                string minutes = NMEACoord.Substring(len, NMEACoord.Length - len);
                int degreeValue = 0;
                // A bad degree part warns and, like any other failure, leaves an empty coordinate.
                try { degreeValue = System.Convert.ToInt16(degrees); }
                catch (Exception e) { MessageBox.Show("Warning! " + e.Message); return ""; }
                // Invariant culture makes '.' the decimal separator on any locale.
                double minuteValue = double.Parse(minutes, CultureInfo.InvariantCulture);

                double decimalDegrees = degreeValue + minuteValue / 60d;

                if (hemi == "S" || hemi == "W")
                    decimalDegrees = -decimalDegrees;

                return decimalDegrees.ToString(CultureInfo.InvariantCulture);
            }
            catch (Exception e) { MessageBox.Show(e.Message); }
            // Any other failure shows a message and leaves an empty coordinate in the record.
            return "";
        }

        public string convertTimestamp(string date, string time)
        {
            // $"$GPRMC,170204.50,A,3743.54668,N,12137.30712,W,0.229,,120406,,,A*7D" UTC Time, Date
            string timeStamp = "20" + date.Substring(4, 2) + "/" + date.Substring(2, 2) + // year, month
                            "/" + date.Substring(0, 2) + // day
                            " " + time.Substring(0, 2) + ":" + time.Substring(2, 2) + // hour:minutes
                            ":" + time.Substring(4, 2);// seconds
            // Date is ddmmyy, time is hhmmss.ss, fractional seconds are dropped, and the century
            // is always 20. E.g. "120406" and "170204.50" give "2006/04/12 17:02:04".
            return timeStamp; // 20YY/MM/DD HH:MM:SS
        }

        public string convertSpeed(string spd)
        {
            // convertion from knots to km/h
            double d = double.Parse(spd, CultureInfo.InvariantCulture) * 1.852;
            // 1.852 km/h per knot; e.g. "1.274" gives 2.359448, formatted "2.36".
            return d.ToString("f2", CultureInfo.InvariantCulture);

        }

        public string GetLocalTime(string time)
        {
            // Expects exactly the UTC format built by convertTimestamp.
            DateTime utct = DateTime.ParseExact(time,
                                    "yyyy/MM/dd HH:mm:ss",
                                    CultureInfo.InvariantCulture);
            TimeZoneInformation tzi = TimeZoneInformation.CurrentTimeZone;
            DateTime outputDateTime = tzi.FromUniversalTime(utct);
            return outputDateTime.ToString();
        }
    }
}
