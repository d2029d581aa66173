namespace Fenvodex.Static
{
    /// <summary>
    /// Where the json of a StaticJsonFile came from.
    /// </summary>
    public enum StaticJsonFileSource
    {
        /// <summary>
        /// Hot loaded from our remote server on this app load.
        /// </summary>
        Remote,
        /// <summary>
        /// Downloaded from our remote server on an earlier app load and cached locally.
        /// </summary>
        LocalCached,
        /// <summary>
        /// The file bundled with the app.
        /// </summary>
        LocalBundled
    }
}
