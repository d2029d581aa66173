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
    }
}
