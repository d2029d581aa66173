/*
 * Event payload for a successful user operation, flagging sign-up and naming the service.
 */
using System;

namespace Fenvodex.Models
{
    public class UserSuccessEventArgs : EventArgs
    {
        public bool IsSignUp { get; set; }

        public String Service { get; set; }
    }
}
