/*
 * Estimates scroll speed from a bounded history of timestamped offsets: AddScrollOffset stamps
 * each offset with the current UTC time and drops the oldest entries past the window size, and
 * GetVelocity divides the offset change between the oldest and newest entries by the milliseconds
 * between them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Fenvodex.Views.HomeFeed
{
    public class ScrollVelocity
    {
        private int _slidingWindowSize;
        private List<Tuple<DateTime, double>> _slidingWindow;

        public ScrollVelocity(int slidingWindowSize)
        {
            _slidingWindowSize = slidingWindowSize;
            _slidingWindow = new List<Tuple<DateTime, double>>();
        }

        public void AddScrollOffset(double offset)
        {
            _slidingWindow.Add(new Tuple<DateTime, double>(DateTime.UtcNow, offset));

            while (_slidingWindow.Count > _slidingWindowSize)
            {
                _slidingWindow.RemoveAt(0);
            }
        }

        public double GetVelocity()
        {
            if (_slidingWindow.Count < 2)
            {
                return 0;
            }
            Tuple<DateTime, double> firstOffset = _slidingWindow.First();
            Tuple<DateTime, double> lastOffset = _slidingWindow.Last();
            double elapsedMilliseconds = (lastOffset.Item1 - firstOffset.Item1).TotalMilliseconds;
            // Two offsets added within the same clock tick have no elapsed time, so zero is
            // returned instead of dividing by zero.
            if (elapsedMilliseconds <= 0)
            {
                return 0;
            }
            // Offsets 100 then 400 recorded 150 ms apart give 2.0 offset units per millisecond; a
            // negative result means the offset shrank.
            return (lastOffset.Item2 - firstOffset.Item2) / elapsedMilliseconds;
        }
    }
}
