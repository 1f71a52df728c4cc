using System;

namespace Infra.TypeExtension
{
    public static class DateTimeExtension
    {
        /// <summary>
        /// Converts to UTC (a Local or Unspecified value is taken as local time); a Utc value is
        /// returned unchanged, so converting twice gives the same result.
        /// </summary>
        public static DateTime ToUtc(this DateTime data)
        {
            return data.ToUniversalTime();
        }

        /// <summary>
        /// Same as the non-nullable ToUtc; null stays null.
        /// </summary>
        public static DateTime? ToUtc(this DateTime? data)
        {
            return data.HasValue ? data.Value.ToUniversalTime() : (DateTime?)null;
        }
    }
}
