using System;

namespace GrowTime
{
    internal static class TimeFormat
    {
        // "6m 23s" below an hour, "1h 46m" at or above one.
        public static string Format(double seconds)
        {
            // Rounds up, so 0.2 seconds shows as "0m 01s"; negative input gives "0m 00s".
            int total = (int)Math.Ceiling(Math.Max(0d, seconds));
            int hours = total / 3600;
            int minutes = (total / 60) % 60;
            int secs = total % 60;
            if (hours > 0)
                return string.Format("{0}h {1:00}m", hours, minutes);
            return string.Format("{0}m {1:00}s", minutes, secs);
        }

        /// <summary>
        /// Clamped to 0..100 and floored, so 59.9 percent shows 59; a grown animal
        /// shows 100.
        /// </summary>
        public static int Percent(double elapsed, double total) =>
            (int)Math.Max(0d, Math.Min(100d, Math.Floor(elapsed / total * 100d)));
    }
}
