using Fenvodex.Services;
using Fenvodex.Strings;

namespace Fenvodex.DataModel
{
    /// <summary>
    /// The app's data model: what the app currently runs against.
    /// </summary>
    internal class DataModel
    {
        private static readonly DataModel _instance = new DataModel();

        public static DataModel Instance { get { return _instance; } }

        /// <summary>
        /// The web app environment held in the local settings (WebServerHost, WebServerUser, WebServerPassword):
        /// the named environment with that host, else one made of the stored values.
        /// </summary>
        public WebAppEnvironment WebAppEnvironment
        {
            get
            {
                string host = LocalSettings.Instance.GetString(LocalSettingsKey.WebServerHost);
                WebAppEnvironment[] namedEnvironments = new WebAppEnvironment[]
                {
                    WebAppEnvironment.Production,
                    WebAppEnvironment.Staging,
                    WebAppEnvironment.LocalTest,
                    WebAppEnvironment.Dev
                };

                foreach (WebAppEnvironment environment in namedEnvironments)
                {
                    if (environment.Host == host)
                    {
                        return environment;
                    }
                }

                return new WebAppEnvironment()
                {
                    Host = host,
                    BasicAuthUser = LocalSettings.Instance.GetString(LocalSettingsKey.WebServerUser),
                    BasicAuthPassword = LocalSettings.Instance.GetString(LocalSettingsKey.WebServerPassword)
                };
            }
        }
    }
}
