/*
 * Describes the web app servers the app can reach: each preset pairs a host base address with
 * basic-auth user and password, and the static fields are shared, mutable instances that callers
 * pick from.
 */
using Windows.Storage;
using Windows.Security.Cryptography;
using Windows.Storage.Streams;

namespace Fenvodex.Services {
    class WebAppEnvironment {
        public string Host { get; set; }
        public string BasicAuthUser { get; set; }
        public string BasicAuthPassword { get; set; }
        public static WebAppEnvironment Production = new WebAppEnvironment() {
            Host = "https://app.example",
            BasicAuthUser = "",
            BasicAuthPassword = "" };


        public static WebAppEnvironment Staging = new WebAppEnvironment() {
            Host = "https://staging.example",
            BasicAuthUser = "",
            BasicAuthPassword = ""
        };

        /// <summary>
        /// Points at the same object as Production rather than a copy, so setting a property
        /// through either field changes both; it must stay below Production, because static
        /// initializers run in textual order and Production would still be null here.
        /// </summary>
        public static WebAppEnvironment Fenvodex = Production;

        /// <summary>
        /// Shares the Staging instance in the same way.
        /// </summary>
        public static WebAppEnvironment Test = Staging;

        public static WebAppEnvironment LocalTest = new WebAppEnvironment() {
            Host = "http://localhost",
            BasicAuthUser = "",
            BasicAuthPassword = ""
        };

        public static WebAppEnvironment Dev = new WebAppEnvironment() {
            Host = "https://dev.example",
            BasicAuthUser = "",
            BasicAuthPassword = ""
        };

        // Host, user and password typed in by hand in the internal settings.
        public static WebAppEnvironment Other = new WebAppEnvironment() {
            Host = "",
            BasicAuthUser = "",
            BasicAuthPassword = ""
        };
    }
}
