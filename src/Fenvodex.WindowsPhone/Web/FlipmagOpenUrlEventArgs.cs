using System;
using System.Collections.Generic;

namespace Fenvodex.Web
{
    /// <summary>
    /// Arguments of a request from the flipmag reader to open a url ("url", and "isFallback"/"reason"
    /// when the reader could not show the article itself).
    /// </summary>
    public class FlipmagOpenUrlEventArgs : EventArgs
    {
        public FlipmagOpenUrlEventArgs(Dictionary<string, object> data)
        {
            Data = data;
        }

        public Dictionary<string, object> Data { get; private set; }
    }
}
