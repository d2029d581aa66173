/*
 * Event payload for a failed user operation: error code, message, detail text and the service
 * involved.
 */
using System;

namespace Fenvodex.Models
{
    public class UserFailureEventArgs : EventArgs
    {
        public String ErrorCode { get; set; }
        public String ErrorMessage { get; set; }
        public String DetailMessage { get; set; }
        public String Service { get; set; }
    }
}
