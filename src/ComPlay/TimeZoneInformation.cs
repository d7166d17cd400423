using System;

namespace ComPlay
{
    /// <summary>
    /// A time zone that turns UTC times into its local times, with daylight saving as it stood
    /// on each date.
    /// </summary>
    public class TimeZoneInformation
    {
        private TimeZoneInfo zone;

        private TimeZoneInformation(TimeZoneInfo zone)
        {
            this.zone = zone;
        }

        /// <summary>
        /// This machine's time zone.
        /// </summary>
        public static TimeZoneInformation CurrentTimeZone
        {
            get
            {
                return new TimeZoneInformation(TimeZoneInfo.Local);
            }
        }

        public DateTime FromUniversalTime(DateTime utc)
        {
            return TimeZoneInfo.ConvertTimeFromUtc(utc, zone);
        }
    }
}
