/*
 * Start, Print and Stop write Debug lines through Logger, tagged with the caller's label. Because
 * Start and Stop hide the base methods rather than override them, calls made through a plain
 * Stopwatch reference skip the logging.
 */
using System.Diagnostics;
using Windows.UI;

namespace Fenvodex.Utils
{
    // Useful profiling tool that logs on start, print, and stop.
    class Stopwatcher : Stopwatch
    {
        public Stopwatcher()
        {
        }

        public static Stopwatcher New(string label = "")
        {
            Stopwatcher stopwatch = new Stopwatcher();
            stopwatch.Start(label);
            return stopwatch;
        }

        public new void Start(string label = "")
        {
            Logger.Debug("{0}. Starting stopwatch.", label);

            base.Start();
        }

        /// <summary>
        /// Restarts by default, so successive Print calls report lap times rather than a running
        /// total.
        /// </summary>
        public void Print(string label = "", bool restart = true)
        {
            Logger.Debug("{0}. Elapsed time: {1}", label, this.Elapsed);

            if (restart)
            {
                base.Restart();
            }
        }

        public new void Stop(string label = "")
        {
            Logger.Debug("{0}. Elapsed time: {1}", label, this.Elapsed);

            base.Stop();
        }
    }
}
