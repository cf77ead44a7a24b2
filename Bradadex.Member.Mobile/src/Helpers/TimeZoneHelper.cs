using System;

namespace Bradadex.Member.Mobile.Helpers
{
	public class TimeZoneHelper
	{
        /// <summary>
        /// Null input returns null. Any failure, such as a missing "America/New_York" zone, falls back
        /// to returning the value unchanged; a value that is not a DateTimeOffset returns null.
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
                return value as DateTimeOffset?;
            }
        }
    }
}
