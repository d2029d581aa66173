namespace Fenvodex.Utils
{
    /// <summary>
    /// Constants for converting between units of time.
    /// </summary>
    public static class TimeSpanUtilities
    {
        public const int HOURS_PER_DAY = 24;
        public const int MINUTES_PER_HOUR = 60;
        public const int SECONDS_PER_MINUTE = 60;
    }
}
