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
            Tuple<DateTime, double> firstOffset = _slidingWindow.First();
            Tuple<DateTime, double> lastOffset = _slidingWindow.Last();
            return (lastOffset.Item2 - firstOffset.Item2) / (lastOffset.Item1 - firstOffset.Item1).TotalMilliseconds;
        }
    }
}
