using Fenvodex.Models;
using Fenvodex.Services;
using Fenvodex.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Threading.Tasks;
using Windows.ApplicationModel.Resources;
using Windows.System.UserProfile;

namespace Fenvodex.Static
{
    #region StaticJsonFile

    /// <summary>
    /// Base static json file to be extended for when we want to serve a static file that 
    /// can also be updated remotely. This allows use to make new "products" available without 
    /// an app update.
    /// </summary>
    /// <typeparam name="T">The object type to deserialize</typeparam>
    public class StaticJsonFile<T>
    {
        #region Events
        /// <summary>
        /// Events are raised with a null sender. The data and its source travel in the event args.
        /// </summary>
        public event EventHandler<StaticJsonFileEventArgs<T>> Done;
        public event EventHandler<EventArgs> Failed;
        /// <summary>
        /// Progress can fire once from the local load and once from the remote load, in either
        /// order, since both run concurrently.
        /// </summary>
        public event EventHandler<StaticJsonFileEventArgs<T>> Progress;
        #endregion /Events

        #region Variables
        protected string JsonFileName { get; private set; }
        #endregion /Variables

        #region Properties
        /// <summary>
        /// Cached version of the static json file locally bundled with the app. 
        /// </summary>
        public T JsonLocalBundled { get; private set; }
        /// <summary>
        /// Locally cached version downloaded from our remote server
        /// </summary>
        public T JsonLocalCached { get; private set; }
        /// <summary>
        /// Remote hot loaded version
        /// </summary>
        public T JsonRemote { get; private set; }
        /// <summary>
        /// This the json which is the default,
        /// In order of preference: JsonRemote, JsonCached, JsonBundled
        /// </summary>
        public T Json
        {
            // Falls back to JsonLocalBundled even when it was never loaded, so null means no
            // source produced anything.
            get
            {
                if (JsonRemote != null)
                {
                    return JsonRemote;
                }
                if (JsonLocalCached != null)
                {
                    return JsonLocalCached;
                }
                else
                {
                    return JsonLocalBundled;
                }
            }
        }
        /// <summary>
        /// Follows the same precedence as Json, so LocalBundled is reported even when nothing
        /// loaded.
        /// </summary>
        public StaticJsonFileSource Source
        {
            get
            {
                if (JsonRemote != null)
                {
                    return StaticJsonFileSource.Remote;
                }
                if (JsonLocalCached != null)
                {
                    return StaticJsonFileSource.LocalCached;
                }
                else
                {
                    return StaticJsonFileSource.LocalBundled;
                }
            }
        }
        public DateTime LastLoadTime { get; set; }
        #endregion /Properties

        #region Variables
        private bool _useBundledVersion;
        #endregion /Variables

        /// <summary>
        /// With useBundledVersion set, Load skips the remote fetch and uses only the cached or
        /// packaged file.
        /// </summary>
        public StaticJsonFile(string jsonFileName, bool useBundledVersion = false)
        {
            JsonFileName = jsonFileName;
            _useBundledVersion = useBundledVersion;
        }

        public async Task Load()
        {
            // Stamped in UTC at the start of the load, before any source is read.
            LastLoadTime = DateTime.UtcNow;
            // move remote json into local cached -- if still relevant.
            if (JsonRemote != null)
            {
                // Demoting the previous remote copy keeps it as a fallback if this fetch fails.
                // Clearing JsonRemote makes LoadRemote fetch again instead of reusing it.
                JsonLocalCached = JsonRemote;
                JsonRemote = default(T);
            }

            var loadTasks = new List<Task>
			{
				LoadLocal()
			};
            if (_useBundledVersion == false)
            {
                loadTasks.Add(LoadRemote());
            }
            // Local and remote loads run concurrently, and both finish before OnLoadComplete.
            await Task.WhenAll(loadTasks);

            // Subclasses rebuild derived state here, so it is ready before Done or Failed handlers
            // run.
            OnLoadComplete();

            if (Json != null)
            {
                if (Done != null)
                {
                    Done(null, new StaticJsonFileEventArgs<T>(Json, Source));
                }
            }
            else
            {
                if (Failed != null)
                {
                    Failed(null, new EventArgs());
                }
            }

            // write remote to cache if file cached on this app load for future use.
            if (JsonRemote != null)
            {
                // Only a copy fetched during this load is written, and only after the events have
                // fired, so the next launch starts from it as JsonLocalCached.
                await FileUtils.WriteCachedStaticJsonFile<T>(JsonFileName, JsonRemote);
            }
        }

        #region Load methods

        async Task LoadLocal()
        {
            // A demoted remote copy already fills JsonLocalCached, so the cache file is read only
            // when nothing is held.
            if (JsonLocalCached == null)
            {
                JsonLocalCached = await FileUtils.ReadCachedStaticJsonFile<T>(JsonFileName);
            }
            if (JsonLocalCached != null)
            {
                if (Progress != null)
                {
                    Progress(null, new StaticJsonFileEventArgs<T>(JsonLocalCached, StaticJsonFileSource.LocalCached));
                }
            }
            else
            {
                // not in the local cache, read in the file bundled with the app.
                if (JsonLocalBundled == null)
                {
                    // The packaged file is read only when no cached copy exists, and at most once
                    // per instance.
                    JsonLocalBundled = await FileUtils.ReadPackageStaticJsonFile<T>(JsonFileName);
                }
                if (JsonLocalBundled != null && Progress != null)
                {
                    Progress(null, new StaticJsonFileEventArgs<T>(JsonLocalBundled, StaticJsonFileSource.LocalBundled));
                }
            }
        }

        public async Task LoadRemote()
        {
            try
            {
                if (JsonRemote == null)
                {
                    JsonRemote = await Flap.GetStaticJsonFile<T>(JsonFileName, GetRemoteQueryStringParams());
                }
                if (JsonRemote != null)
                {
                    if (Progress != null)
                    {
                        Progress(null, new StaticJsonFileEventArgs<T>(JsonRemote, StaticJsonFileSource.Remote));
                    }
                }
                else
                {
                    // A null result is reported under the file name minus .json. For example,
                    // services.json becomes services.
                    await Usage.Instance.EmitAppFailure(JsonFileName.Replace(".json", String.Empty));
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged and swallowed, so a failed fetch leaves the local copy in
                // use and does not fail Load.
                Logger.Debug("Error fetching {0}: {1}", JsonFileName, e);
            }
        }

        /// <summary>
        /// Provide an override mechanism for additional data to be sent with the
        /// JsonFile requests.
        /// </summary>
        /// <returns></returns>
        protected virtual Dictionary<string, object> GetRemoteQueryStringParams()
        {
            // Subclasses extend this dictionary. ContentGuide adds edition keys on top of it.
            var @params = WebApp.GetAppIndexParams(null, false, false);
            return @params;
        }

        protected virtual void OnLoadComplete()
        {
        }
        #endregion /Load methods
    }
    #endregion /StaticJsonFile

    #region StaticJsonFileEventArgs
    public class StaticJsonFileEventArgs<T> : EventArgs
    {
        #region Properties
        public T Json { get; private set; }
        public StaticJsonFileSource Source { get; private set; }
        #endregion /Properties

        #region Constructors
        /// <summary>
        /// Leaves Json at default(T).
        /// </summary>
        public StaticJsonFileEventArgs(StaticJsonFileSource updateType)
        {
            Source = updateType;
        }

        public StaticJsonFileEventArgs(T json, StaticJsonFileSource updateType)
        {
            Json = json;
            Source = updateType;
        }
        #endregion /Constructors
    }
    #endregion /StaticJsonFileEventArgs

}
