/*
 * Feeds NMEA text straight into Datalogger.ReadGPSData, without port or timer, checks the listed
 * rows and finds each fix in the shared viewer by its local time.
 */
using System;
using System.Windows.Forms;
using Xunit;

// The globe viewer is one per process, so tests that load into it run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ComPlay.Tests
{
    public class DataloggerTests
    {
        private static string Local(int year, int month, int day, int hour, int minute, int second)
        {
            // Builds the expected text with this machine's zone and culture, so no fixed string is
            // assumed.
            return new DateTime(year, month, day, hour, minute, second, DateTimeKind.Utc).ToLocalTime().ToString();
        }

        private static void AssertFix(ListViewItem row, string lon, string lat, string speed, string localTime)
        {
            Assert.Equal(new string[] { lon, lat, speed, localTime },
                new string[] { row.SubItems[0].Text, row.SubItems[1].Text, row.SubItems[2].Text, row.SubItems[3].Text });
        }

        [Fact]
        public void ReadGPSDataListsAndShowsEachCompleteFix()
        {
            Datalogger datalogger = new Datalogger();
            ListView fixes = (ListView)datalogger.Controls["listViewFixes"];

            // Only the two valid RMC lines give rows; the GGA line, the RMC with empty fields and
            // the one with status V give none, and the unfinished last sentence waits. Example:
            // 3745.00000,N is 37 + 45/60 = 37.75, 12136.00000,W is -121.6, and 1.274 knots times
            // 1.852 is 2.36 km/h.
            datalogger.ReadGPSData(
                "$GPRMC,170204.50,A,3745.00000,N,12136.00000,W,1.274,,120406,,,A*64\r\n" +
                "$GPGGA,170204.50,3745.00000,N,12136.00000,W,1,08,0.9,10.0,M,0.0,M,,*79\r\n" +
                "$GPRMC,093000.00,A,3351.12000,S,15112.60000,E,10.000,,150106,,,A*52\r\n" +
                "$GPRMC,101010.00,,,,,,,,,,,N*2A\r\n" +
                "$GPRMC,101010.00,V,3745.00000,N,12136.00000,W,,,,,,N*57\r\n" +
                "$GPRMC,120000.00,A,4024.00");

            Assert.Equal(2, fixes.Items.Count);
            AssertFix(fixes.Items[0], "-121.6", "37.75", "2.36", Local(2006, 4, 12, 17, 2, 4));
            AssertFix(fixes.Items[1], "151.21", "-33.852", "18.52", Local(2006, 1, 15, 9, 30, 0));

            // Completes the held sentence: 4024.00000,N is 40.4 and 5.400 knots gives 10.00.
            datalogger.ReadGPSData("000,N,00342.00000,W,5.400,,010706,,,A*67\r\n");

            Assert.Equal(3, fixes.Items.Count);
            AssertFix(fixes.Items[2], "-3.7", "40.4", "10.00", Local(2006, 7, 1, 12, 0, 0));
            GoogleEarthAPI earth = new GoogleEarthAPI();
            foreach (ListViewItem fix in fixes.Items)
                Assert.NotNull(earth.GetFeatureByName(fix.SubItems[3].Text));
        }
    }
}
