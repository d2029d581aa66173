/*
 * Carries one web app callback as event arguments: Type names the callback and Data holds its
 * payload as a string-keyed dictionary.
 */
using System;
using System.Collections.Generic;

namespace Fenvodex.Web
{
    public class WebAppEventArgs : EventArgs
    {
        public string Type { get; set; }
        /// <summary>
        /// Has no initializer, so it stays null unless the raiser sets it.
        /// </summary>
        public Dictionary<string, object> Data { get; set; }

        /// <summary>
        /// Type is meant to be compared against these values with string equality.
        /// </summary>
        public class Types
        {
            public static readonly string ControllerPresented = "controllerPresented";
            public static readonly string FlipFailure = "flipFailure";
            public static readonly string FlipSuccess = "flipSuccess";
            public static readonly string CreateMagazineFailure = "createMagazineFailure";
            public static readonly string CreateMagazineSuccess = "createMagazineSuccess";
            public static readonly string SubscribeSuccess = "subscribeSuccess";
            public static readonly string SubscribeFailure = "subscribeFailure";
            public static readonly string UnsubscribeSuccess = "unsubscribeSuccess";
            public static readonly string UnsubscribeFailure = "unsubscribeFailure";
        }
    }
}
