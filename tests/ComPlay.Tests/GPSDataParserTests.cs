/*
 * Checks that GetLocalTime turns a UTC text time into local time with the offset that held on its
 * own date, comparing a January and a July time against DateTime.ToLocalTime.
 */
using System;
using Xunit;

namespace ComPlay.Tests
{
    public class GPSDataParserTests
    {
        [Fact]
        public void GetLocalTimeAppliesTheZoneAsItStoodOnThatDate()
        {
            GPSDataParser parser = new GPSDataParser();
            DateTime winter = new DateTime(2006, 1, 15, 9, 30, 0, DateTimeKind.Utc);
            DateTime summer = new DateTime(2006, 7, 15, 9, 30, 0, DateTimeKind.Utc);

            Assert.Equal(winter.ToLocalTime().ToString(), parser.GetLocalTime("2006/01/15 09:30:00"));
            Assert.Equal(summer.ToLocalTime().ToString(), parser.GetLocalTime("2006/07/15 09:30:00"));
        }
    }
}
