/*
 * Turns a Unix timestamp into a localized "time ago" phrase. TimeAgoInWords picks a short or long
 * table of thresholds, finds the band that contains the elapsed seconds, and formats the band's
 * string with a whole count of that band's unit.
 */
using Fenvodex.Strings;
using System;
using System.Collections.Generic;

namespace Fenvodex.Utils
{
    public class DateUtils
    {
        private const double SEC = 1.0;
        private const double MIN = 60.0;
        private const double HOUR = 60.0 * MIN;
        private const double DAY = 24.0 * HOUR;

        /// <summary>
        /// Each entry pairs the lower bound of a band, in seconds, with a string key; the next
        /// entry's bound is the band's upper limit.
        /// </summary>
        static List<Tuple<double, string>> TimespansToShortStrings = new List<Tuple<double, string>> 
        { 
            new Tuple<double, string>(SEC, "TIME_AGO_FORMAT_JUST_NOW"), 
            new Tuple<double, string>(MIN, "n_m_ago"), 
            new Tuple<double, string>(HOUR, "n_h_ago"),
            new Tuple<double, string>(DAY, "n_d_ago")
        };
        static List<Tuple<double, string>> TimespansToLongStrings = new List<Tuple<double, string>> 
        { 
            new Tuple<double, string>(SEC, "TIME_AGO_FORMAT_JUST_NOW"), 
            new Tuple<double, string>(MIN, "n_minutes_format"), 
            new Tuple<double, string>(HOUR, "n_hours_format"),
            new Tuple<double, string>(DAY, "n_days_format")
        };

        public static string TimeAgoInWords(int epochTime, bool useShortString = true)
        {
            var timespans = useShortString ? TimespansToShortStrings : TimespansToLongStrings;
            // Elapsed seconds; a timestamp in the future gives a negative value that matches no
            // band.
            var diffFromNow = TimeSinceEpoch() - epochTime;
            for (int i = 0; i < timespans.Count; i++)
            {
                var timespan = timespans[i];
                double start = timespan.Item1;
                double end = (i >= timespans.Count - 1) ? double.MaxValue : timespans[i + 1].Item1;

                // Example: a difference of 150 s misses the first band (1 to 60). It falls in the
                // second band (60 to 3600), giving floor(150/60) = 2 formatted into "n_m_ago".
                if (diffFromNow >= start && diffFromNow <= end)
                {
                    return string.Format(ClientStrings.Instance.Get(timespan.Item2), Math.Floor(diffFromNow / start));
                }
            }

            // Reached when the difference is under one second, including negative differences.
            return ClientStrings.Instance.Get("TIME_AGO_FORMAT_JUST_NOW");
        }

        public static int TimeSinceEpoch()
        {
            // Whole seconds since 1970-01-01 UTC, truncated to int.
            return (int)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds;
        }
    }
}
