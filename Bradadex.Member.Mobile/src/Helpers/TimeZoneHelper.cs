using System;

namespace Bradadex.Member.Mobile.Helpers
{
	public class TimeZoneHelper
	{
        /// <summary>
        /// Null input returns null. Any failure, such as a missing "America/New_York" zone or a
        /// value that is not a DateTimeOffset, falls back to returning the value unchanged.
        /// </summary>
        public static DateTimeOffset? ConvertToEST(object value)
        {
            if (value == null)
                return null;
            
            try
            {
                TimeZoneInfo esTimeZone = TimeZoneInfo.FindSystemTimeZoneById("America/New_York");
                return TimeZoneInfo.ConvertTime((DateTimeOffset)value, esTimeZone);
            }
            catch (Exception)
            {
                return (DateTimeOffset)value;
            }
        }
    }
}
