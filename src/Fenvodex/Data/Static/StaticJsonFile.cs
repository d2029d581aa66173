using Fenvodex.Services;
using Fenvodex.Utils;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Fenvodex.Static
{
    /// <summary>
    /// Loads a static JSON file from the app package, disk, and a remote URL and exposes
    /// an event that fires when remote content is retrieved.
    /// </summary>
    public class StaticJsonFile
    {
        /// <summary>
        /// Triggered when loading has finished and content is available. At this point, the Json property
        /// reflects the latest content.
        /// </summary>
        public event EventHandler<StaticJsonFileEventArgs> Done;

        /// <summary>
        /// Triggered when the file fails to load, both locally and remotely.
        /// </summary>
        public event EventHandler<EventArgs> Failed;

        /// <summary>
        /// Triggered when local or remote content loads to provide progressive enhancement
        /// before loading has finished.
        /// </summary>
        public event EventHandler<StaticJsonFileEventArgs> Progress;

        /// <summary>
        /// The filename of the JSON file to load, i.e. "editions.json"
        /// </summary>
        protected string JsonFileName { get; private set; }
        /// <summary>
        /// Local package file
        /// </summary>
        public JToken JsonLocalBundled { get; private set; }
        /// <summary>
        /// Local cached remote content
        /// </summary>
        public JToken JsonLocalCached { get; private set; }
        /// <summary>
        /// Remote content
        /// </summary>
        public JToken JsonRemote { get; private set; }
        /// <summary>
        /// Time that last load was performed
        /// </summary>
        public DateTime LastLoadTime { get; set; }

        /// <summary>
        /// The value of the first available source - remote, cached local, or bundled local
        /// </summary>
        public JToken Json
        {
            get
            {
                // Priority is remote, then cached, then bundled, so a fresh download always wins
                // over disk copies. Null only when all three are null.
                return JsonRemote ?? JsonLocalCached ?? JsonLocalBundled;
            }
        }

        /// <summary>
        /// The source (local or remote) of the JSON result that would be returned by Json.
        /// </summary>
        public StaticJsonFileSource Source
        {
            get
            {
                // Mirrors the order in Json. When every source is null this still reports
                // LocalBundled, so check Json for null before trusting Source.
                return JsonRemote != null ? StaticJsonFileSource.Remote : JsonLocalCached != null ? StaticJsonFileSource.LocalCached : StaticJsonFileSource.LocalBundled;
            }
        }

        /// <summary>
        /// Initialize to read from a JSON file.
        /// </summary>
        /// <param name="jsonFileName">The filename of the JSON file to load</param>
        public StaticJsonFile(string jsonFileName)
        {
            JsonFileName = jsonFileName;
        }

        /// <summary>
        /// Load file, both local and remote.  When completed, fires either the Done
        /// or Failed event; Progress fires as each source is loaded.
        /// </summary>
        public async Task Load()
        {
            // Stamped at the start of the load, so it is set even when the load later fails.
            LastLoadTime = DateTime.UtcNow;
            // LoadRemote only downloads while JsonRemote is null. Moving the previous remote
            // result into the cached slot forces a new download and keeps it as the fallback if
            // that download fails.
            if (JsonRemote != null)
            {
                JsonLocalCached = JsonRemote;
                JsonRemote = null;
            }

            List<Task> taskList = new List<Task>();
            taskList.Add(LoadLocal());
            taskList.Add(LoadRemote());
            // Local and remote loads run concurrently, so Progress events from them may arrive in
            // either order. Done or Failed fires only after both finish.
            await Task.WhenAll(taskList);

            // full callback
            OnLoadComplete();
            // Null here means no source produced content: no download, no cache file and no
            // package file.
            if (Json != null)
            {
                if (Done != null)
                {
                    Done(null, new StaticJsonFileEventArgs(Json, Source));
                }
            }
            else
            {
                if (Failed != null)
                {
                    Failed(null, new EventArgs());
                }
            }

            // cache remote content if it was returned
            if (JsonRemote != null)
            {
                // Runs after Done has fired, so handlers see the new content before it is written
                // to the cache. Only a download from this call reaches here, because an older one
                // was moved aside above.
                await FileUtils.WriteCachedStaticJsonFile(JsonFileName, JsonRemote);
            }
        }

        // Load local file
        private async Task LoadLocal()
        {
            // The cache file is read only while nothing is cached. After the first reload, the
            // moved remote result stands in for it.
            if (JsonLocalCached == null)
            {
                JsonLocalCached = await FileUtils.ReadCachedStaticJsonFile(JsonFileName);
            }

            if (JsonLocalCached != null)
            {
                if (Progress != null)
                {
                    Progress(null, new StaticJsonFileEventArgs(JsonLocalCached, StaticJsonFileSource.LocalCached));
                }
            }
            else
            {
                // try packaged file
                if (JsonLocalBundled == null)
                {
                    // The package file is read only when no cached copy exists. JsonLocalBundled
                    // can therefore stay null even though content is available.
                    JsonLocalBundled = await FileUtils.ReadPackageStaticJsonFile(JsonFileName);
                }
                if (JsonLocalBundled != null && Progress != null)
                {
                    Progress(null, new StaticJsonFileEventArgs(JsonLocalBundled, StaticJsonFileSource.LocalBundled));
                }
            }
        }

        // Load remote file
        public async Task LoadRemote()
        {
            try
            {
                if (JsonRemote == null)
                {
                    // For example, "editions.json" is requested from "/resource/editions.json".
                    JsonRemote = await HttpUtils.DownloadRemoteFileToJSONObject(Services.WebApp.GetUri("/resource/" + JsonFileName, WebApp.GetAppIndexParams()), null);
                }
                if (JsonRemote == null)
                {
                    // The failure name drops ".json", so "editions.json" is reported as
                    // "editions".
                    await Usage.Instance.EmitAppFailure(JsonFileName.Replace(".json", string.Empty));
                }
                else
                {
                    if (Progress != null)
                    {
                        Progress(null, new StaticJsonFileEventArgs(JsonRemote, StaticJsonFileSource.Remote));
                    }
                }
            }
            catch (Exception e)
            {
                // Errors are only logged, so this task never faults Task.WhenAll in Load.
                // JsonRemote stays null and Json falls back to the local sources.
                Logger.Debug("Error fetching {0}: {1}", this.JsonFileName, e);
            }
        }

        /// <summary>
        /// Load complete hook. Called before the event is fired.
        /// </summary>
        protected virtual void OnLoadComplete()
        {
            
        }
    }

    /// <summary>
    /// Represents a static JSON file specific to Fenvodex editions.
    /// </summary>
    internal class ContentGuideEditions : StaticJsonFile
    {
        /// <summary>
        /// Single shared instance created when the type is first used.
        /// </summary>
        private static readonly ContentGuideEditions _instance = new ContentGuideEditions("editions.json");
        public static ContentGuideEditions Instance { get { return _instance; } }

        public ContentGuideEditions(string jsonFileName) : base(jsonFileName) {}

        /// <summary>
        /// Get the list of all editions
        /// </summary>
        public JArray All
        {
            get
            {
                // Null when there is no content or when the top-level JSON value is not an array.
                return (Json as JArray);
            }
        }
    }

    /// <summary>
    /// Used internally to support firing events carrying source/type data for StaticJsonFile
    /// </summary>
    public class StaticJsonFileEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes an instance of the object with a given update type (Remote, LocalCached, LocalBundled).
        /// </summary>
        public StaticJsonFileEventArgs(StaticJsonFileSource updateType)
        {
            this.Source = updateType;
        }

        /// <summary>
        /// Initializes an instance of the object with json content and given an update type (Remote, LocalCached, LocalBundled).
        /// </summary>
        public StaticJsonFileEventArgs(JToken json, StaticJsonFileSource updateType)
        {
            this.Json = json;
            this.Source = updateType;
        }

        /// <summary>
        /// Gets Json retrieved for the update event.
        /// </summary>
        /// <remarks>When LoadType is Remote, this represents the remote contents.  Use FileUtils.WriteCachedStaticJsonFile
        /// if you wish to save this content away.</remarks>
        public JToken Json { get; private set; }
        /// <summary>
        /// Gets the source type (Remote, LocalCached, LocalBundled) of the event.
        /// </summary>
        public StaticJsonFileSource Source { get; private set; }
    }
}
