/*
 * Keeps one process-wide user whose data comes from Flap requests and from JSON files in a local
 * "User" folder. Load fetches the user info, writes the subscription list to disk and then loads
 * section covers, magazines, follows and profile commentary concurrently; each part reports
 * completion through its own event. Login, sign-up and service sign-in all end in OnLoginResponse,
 * which replaces UserInfo and raises UserChanged only when the stored id changes. Subscription
 * changes go through the user state data and are sent back with PutStateAsync, which saves the
 * updated list to disk again. Logout clears memory, stores id 0 and overwrites the local files
 * with empty lists.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Fenvodex.Data;
using Fenvodex.Services;
using Fenvodex.Strings;
using Fenvodex.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Windows.Storage;

namespace Fenvodex.Models
{
    // The signed-in user: user info and state (subscriptions) from flap, magazines, follows,
    // profile commentary and the items liked on this device.
    public class User
    {
        #region Singleton Implementation

        /// <summary>
        /// Created eagerly; the private constructor means Current is the only instance.
        /// </summary>
        private static readonly User _current = new User();

        public static User Current { get { return _current; } }

        private User()
        {
        }

        #endregion

        #region static fields

        /// <summary>
        /// Both files are rewritten whole on each save (ReplaceExisting).
        /// </summary>
        private const string kUserDirectory = "User";
        private const string kLikedItemsFileName = "likedItems.json";
        private const string kSubscriptionsFileName = "subscriptions.json";

        #endregion static fields

        #region events

        /// <summary>
        /// The parameterless events are raised through Raise with EventArgs.Empty; UserChanged
        /// fires only when the stored id actually changes or on logout.
        /// </summary>
        public event EventHandler UserChanged;
        public event EventHandler UserInfoUpdate;
        public event EventHandler UserTOCUpdate;
        public event EventHandler UserTOCCoverUpdate;
        public event EventHandler UserMagazineUpdate;
        public event EventHandler UserFollowUpdate;
        public event EventHandler UserProfileCommentaryUpdate;
        public event EventHandler<UserSuccessEventArgs> UserLoginSuccess;
        public event EventHandler<UserFailureEventArgs> UserLoginFailure;
        public event EventHandler RemoveServiceSuccess;
        public event EventHandler<UserFailureEventArgs> RemoveServiceFailure;

        #endregion events

        #region instance variables

        /// <summary>
        /// Null means the id has not yet been read from LocalSettings; once read or set, it is
        /// served from here.
        /// </summary>
        private int? _id;
        /// <summary>
        /// Subscriptions read from disk at startup; Subscriptions returns them only while UserInfo
        /// is null.
        /// </summary>
        private IList<Subscription> _localSubscriptions;

        #endregion instance variables

        #region instance properties

        /// <summary>
        /// The setter writes through to LocalSettings, so the id survives restarts; Logout stores
        /// 0.
        /// </summary>
        public int Id
        {
            get
            {
                if (_id == null)
                {
                    _id = LocalSettings.Instance.GetInt(LocalSettingsKey.UserId);
                }
                return _id.Value;
            }
            set
            {
                _id = value;
                LocalSettings.Instance.SetInt(LocalSettingsKey.UserId, value);
            }
        }

        /// <summary>
        /// Depends only on the stored id, so it can be true while IsLoaded is still false, for
        /// example at startup before Load finishes.
        /// </summary>
        public bool IsLoggedIn { get { return Id != 0; } }

        public UserInfo UserInfo { get; private set; }

        public bool IsLoaded { get { return UserInfo != null; } }

        /// <summary>
        /// Each flag is true only while its request is awaited and is cleared before the result is
        /// checked, so it is false afterwards even when the request failed.
        /// </summary>
        public bool IsLoadingUserInfo { get; private set; }
        public bool IsLoadingMagazines { get; private set; }
        public bool IsLoadingContributorMagazines { get; private set; }
        public bool IsLoadingFollows { get; private set; }
        public bool IsLoadingProfileCommentary { get; private set; }

        public string Name { get { return UserInfo != null ? UserInfo.name : null; } }
        public string Username { get { return UserInfo != null ? UserInfo.username : null; } }
        public string Description { get { return UserInfo != null ? UserInfo.Description : null; } }
        public string Email { get { return UserInfo != null ? UserInfo.Email : null; } }
        public string ProfileImageUrl { get { return UserInfo != null ? UserInfo.ProfileImageUrl : null; } }

        /// <summary>
        /// Falls back to the default avatar when UriFromString gives null, which includes the case
        /// where no user info is loaded.
        /// </summary>
        public Uri AvatarUri
        {
            get
            {
                return ConvertUtils.UriFromString(ProfileImageUrl) ?? Image.DefaultAvatarUri;
            }
        }

        /// <summary>
        /// Both are null until UserInfo is loaded; FindService and RemoveService depend on that.
        /// </summary>
        public IList<Service> Services { get { return UserInfo != null ? UserInfo.myServices : null; } }
        public IList<Service> ShareableServices { get { return UserInfo != null ? UserInfo.ShareableServices : null; } }

        // the TOC; before the user info is loaded at start-up, the copy kept on disk
        public IList<Subscription> Subscriptions
        {
            get
            {
                // After Logout both sides are null, so callers get null rather than an empty list.
                return UserInfo != null ? UserInfo.Subscriptions : _localSubscriptions;
            }
        }

        /// <summary>
        /// Null means not loaded yet or cleared by Logout; a successful load with no entries gives
        /// an empty list instead.
        /// </summary>
        public List<Magazine> Magazines { get; private set; }
        public List<Magazine> ContributorMagazines { get; private set; }
        public List<Follow> Follows { get; private set; }
        public Commentary ProfileCommentary { get; private set; }
        public List<string> LikedItems { get; private set; }

        /// <summary>
        /// Reads false and ignores writes until state data is loaded; the setter does not call
        /// PutStateAsync, so a change stays local until the next put.
        /// </summary>
        public bool ShowPicks
        {
            get { return UserStateData != null && UserStateData.ShowPicks; }
            set
            {
                if (UserStateData != null)
                {
                    UserStateData.ShowPicks = value;
                }
            }
        }

        public bool ShowReadLater
        {
            get { return UserStateData != null && UserStateData.ShowReadLater; }
            set
            {
                if (UserStateData != null)
                {
                    UserStateData.ShowReadLater = value;
                }
            }
        }

        /// <summary>
        /// The chain yields null if UserInfo, its UserState or that state's Data is missing;
        /// Subscribe, Unsubscribe, ShowPicks and ShowReadLater all check UserStateData first.
        /// </summary>
        private State UserState { get { return UserInfo != null ? UserInfo.UserState : null; } }

        private Data UserStateData { get { return UserState != null ? UserState.Data : null; } }

        #endregion instance properties

        #region Load

        // isStartup: show the subscriptions kept on disk until the user info arrives
        public async Task Load(bool isStartup = false)
        {
            // Only at startup and only before user info exists; the early TOC event lets the UI
            // show the disk copy while the request runs.
            if (isStartup && UserInfo == null)
            {
                _localSubscriptions = await GetUserSubscriptionFromLocal();
                Raise(UserTOCUpdate);
            }

            IsLoadingUserInfo = true;
            JToken response = await Flap.GetUserInfo();
            IsLoadingUserInfo = false;
            // On failure UserInfo keeps its previous value, but both events still fire, so
            // listeners can leave their loading state either way.
            if (Response.IsSuccess(response) && response["userInfo"] != null)
            {
                UserInfo = new UserInfo(response);
                // Saved after each successful load so the next startup can show this list.
                await SaveUserSubscriptionToLocal();
            }
            else
            {
                Logger.Warn("Failed loading user info for user {0}", Id);
            }
            Raise(UserInfoUpdate);
            Raise(UserTOCUpdate);

            // These run after UserInfo is assigned because LoadSectionCovers reads Subscriptions;
            // all four run concurrently, and each raises its own event.
            await Task.WhenAll(LoadSectionCovers(), LoadMagazines(), LoadFollows(), LoadProfileCommentary());
        }

        private async Task LoadSectionCovers()
        {
            IList<Subscription> subscriptions = Subscriptions;
            if (subscriptions == null)
            {
                return;
            }
            List<string> sectionIds = new List<string>();
            foreach (Subscription subscription in subscriptions)
            {
                // Asks only for sections that Section.Get knows and that have no cover yet; if all
                // five subscribed sections already have one, no request is sent.
                Section section = Section.Get(subscription.remoteid);
                if (section != null && !section.hasLoadLatestItemImage)
                {
                    sectionIds.Add(subscription.remoteid);
                }
            }
            if (sectionIds.Count == 0)
            {
                return;
            }

            SectionCoverResponse response = await Flap.GetSectionCover(sectionIds);
            if (Response.IsSuccess(response) && response.result != null)
            {
                // Results are keyed by section remote id; a section whose value is null keeps
                // hasLoadLatestItemImage false and is asked for again on the next Load.
                foreach (var pair in response.result)
                {
                    Section section = Section.Get(pair.Key);
                    if (section != null && pair.Value != null)
                    {
                        section.LatestItemImage = pair.Value;
                        section.hasLoadLatestItemImage = true;
                    }
                }
                Raise(UserTOCCoverUpdate);
            }
        }

        public async Task LoadMagazines()
        {
            IsLoadingMagazines = true;
            IsLoadingContributorMagazines = true;
            // Both requests start before either is awaited, so they run in parallel, and own
            // magazines can be shown before contributor magazines arrive.
            Task<MagazineResponse> magazinesTask = Flap.GetMagazines();
            Task<MagazineResponse> contributorMagazinesTask = Flap.GetContributorMagazines();

            MagazineResponse response = await magazinesTask;
            IsLoadingMagazines = false;
            if (Response.IsSuccess(response))
            {
                // A failed response leaves the previous list untouched; the update event below
                // fires regardless.
                Magazines = response.magazines ?? new List<Magazine>();
            }

            response = await contributorMagazinesTask;
            IsLoadingContributorMagazines = false;
            if (Response.IsSuccess(response))
            {
                ContributorMagazines = response.magazines ?? new List<Magazine>();
            }
            Raise(UserMagazineUpdate);
        }

        public async Task LoadFollows()
        {
            IsLoadingFollows = true;
            // Lists whom this account follows on the Fenvodex service, keyed by its id as a
            // string.
            FollowsResponse response = await Flap.GetFollows(Service.Name.Fenvodex, Id.ToString());
            IsLoadingFollows = false;
            if (Response.IsSuccess(response))
            {
                Follows = response.items ?? new List<Follow>();
            }
            Raise(UserFollowUpdate);
        }

        public async Task LoadProfileCommentary()
        {
            IsLoadingProfileCommentary = true;
            // The activity id embeds the user id, so id 42 gives "fenvodex-_posts_:m:42-0"; only
            // the first item is kept, and an empty result keeps the previous commentary.
            CommentaryResponse response = await Flap.GetActivity(string.Format("fenvodex-_posts_:m:{0}-0", Id));
            IsLoadingProfileCommentary = false;
            if (Response.IsSuccess(response) && response.items != null && response.items.Length > 0)
            {
                ProfileCommentary = response.items[0];
            }
            Raise(UserProfileCommentaryUpdate);
        }

        #endregion Load

        #region Login / Logout

        /// <summary>
        /// The outcome is reported only through UserLoginSuccess or UserLoginFailure.
        /// </summary>
        public async Task Login(string userName, string password)
        {
            JToken response = await Flap.Login(userName, password);
            OnLoginResponse(response, Service.Name.Fenvodex, false);
        }

        // subscriptions: what was picked on first launch; followed (one state put) before UserLoginSuccess,
        // so that the load in App.OnUserLogin finds them
        public async Task CreateAccount(string fullName, string password, string email, IList<Subscription> subscriptions = null)
        {
            JToken response = await Flap.CreateAccount(fullName, password, email);
            // Id is set before Load so LoadFollows and LoadProfileCommentary inside it use the new
            // account's id.
            if (subscriptions != null && subscriptions.Count > 0 && Response.IsSuccess(response) && response["userInfo"] != null)
            {
                int previousId = Id;
                Id = new UserInfo(response).Id;
                if (previousId != Id)
                {
                    Raise(UserChanged);
                }
                await Load();
                foreach (Subscription subscription in subscriptions)
                {
                    // putState is false so all picks go out in the single PutStateAsync below; if
                    // Load brought no state data, Subscribe returns early and PutStateAsync does
                    // nothing.
                    Subscribe(subscription, false);
                }
                await PutStateAsync();
            }
            // Runs for every outcome of the create request, raising either the success or the
            // failure event.
            OnLoginResponse(response, Service.Name.Fenvodex, true);
        }

        // the json that the service's sign-in page hands back on /oauthresponse
        public void LoginWithService(JToken response, string service)
        {
            OnLoginResponse(response, service, false);
        }

        /// <summary>
        /// Comparing the previous id detects an account switch: going from 0 to 7 raises
        /// UserChanged, and logging in as 7 again does not; UserChanged comes before the info and
        /// TOC events so listeners reset before they refresh.
        /// </summary>
        private void OnLoginResponse(JToken response, string service, bool isSignUp)
        {
            if (Response.IsSuccess(response) && response["userInfo"] != null)
            {
                int previousId = Id;
                UserInfo = new UserInfo(response);
                Id = UserInfo.Id;
                if (previousId != Id)
                {
                    Raise(UserChanged);
                }
                Raise(UserInfoUpdate);
                Raise(UserTOCUpdate);
                if (UserLoginSuccess != null)
                {
                    UserLoginSuccess(this, new UserSuccessEventArgs { IsSignUp = isSignUp, Service = service });
                }
            }
            else if (UserLoginFailure != null)
            {
                // Raised only when someone is subscribed, with the error fields taken from the
                // response.
                UserLoginFailure(this, FailureEventArgs(response, service));
            }
        }

        /// <summary>
        /// UserChanged is raised as soon as memory is cleared; the empty liked-items list and the
        /// null Subscriptions (written as an empty list) then overwrite the files, so the next
        /// startup shows nothing for this account.
        /// </summary>
        public async Task Logout()
        {
            UserInfo = null;
            _localSubscriptions = null;
            Magazines = null;
            ContributorMagazines = null;
            Follows = null;
            ProfileCommentary = null;
            LikedItems = new List<string>();
            Id = 0;
            Raise(UserChanged);

            await SaveLikedItems();
            await SaveUserSubscriptionToLocal();
            Raise(UserInfoUpdate);
            Raise(UserTOCUpdate);
            Raise(UserMagazineUpdate);
            Raise(UserFollowUpdate);
            Raise(UserProfileCommentaryUpdate);
        }

        public async Task RemoveService(string service)
        {
            // On success the service is removed from the local lists instead of reloading the user
            // info; Services is not null here because FindService found a match in it.
            JToken response = await Flap.RemoveService(service);
            if (Response.IsSuccess(response))
            {
                Service removedService = FindService(service);
                if (removedService != null)
                {
                    Services.Remove(removedService);
                    if (ShareableServices != null)
                    {
                        ShareableServices.Remove(removedService);
                    }
                }
                Raise(UserInfoUpdate);
                Raise(RemoveServiceSuccess);
            }
            else if (RemoveServiceFailure != null)
            {
                RemoveServiceFailure(this, FailureEventArgs(response, service));
            }
        }

        /// <summary>
        /// Either error field is null when the response is null or lacks that key.
        /// </summary>
        private static UserFailureEventArgs FailureEventArgs(JToken response, string service)
        {
            return new UserFailureEventArgs
            {
                ErrorCode = response != null && response["errorcode"] != null ? response["errorcode"].ToString() : null,
                ErrorMessage = response != null && response["errormessage"] != null ? response["errormessage"].ToString() : null,
                Service = service
            };
        }

        #endregion Login / Logout

        #region Services

        public Service FindService(string service)
        {
            if (Services != null)
            {
                foreach (Service userService in Services)
                {
                    // string.Equals compares ordinally and is case-sensitive, so the service name
                    // must match exactly.
                    if (string.Equals(userService.service, service))
                    {
                        return userService;
                    }
                }
            }
            return null;
        }

        #endregion Services

        #region Subscriptions

        /// <summary>
        /// Linear search over whichever list Subscriptions returns; null when none is loaded.
        /// </summary>
        public Subscription GetUserSubscription(string remoteId)
        {
            if (Subscriptions != null)
            {
                foreach (Subscription subscription in Subscriptions)
                {
                    if (string.Equals(subscription.remoteid, remoteId))
                    {
                        return subscription;
                    }
                }
            }
            return null;
        }

        public bool IsSubscribed(string remoteId)
        {
            return GetUserSubscription(remoteId) != null;
        }

        public void Subscribe(Subscription subscription, bool putState = true)
        {
            // Null subscriptions, missing state data and already-subscribed ids are ignored; the
            // bool from UserStateData.Subscribe decides whether anything changed.
            if (subscription == null || UserStateData == null || IsSubscribed(subscription.remoteid))
            {
                return;
            }
            if (UserStateData.Subscribe(subscription))
            {
                Raise(UserTOCUpdate);
                if (putState)
                {
                    // Not awaited, so Subscribe returns before the put completes.
                    PutStateAsync();
                }
            }
        }

        public void Unsubscribe(string remoteId)
        {
            if (UserStateData != null && UserStateData.Unsubscribe(remoteId))
            {
                Raise(UserTOCUpdate);
                PutStateAsync();
            }
        }

        /// <summary>
        /// Builds type, revision and the compact JSON of the state data; returns an empty
        /// dictionary when no state is loaded.
        /// </summary>
        public Dictionary<string, object> GetPutStateParams()
        {
            Dictionary<string, object> stateParams = new Dictionary<string, object>();
            State state = UserState;
            if (state != null)
            {
                stateParams["type"] = state.Type;
                stateParams["revision"] = state.Revision;
                if (state.Data != null && state.Data.JsonData != null)
                {
                    stateParams["data"] = state.Data.JsonData.ToString(Formatting.None);
                }
            }
            return stateParams;
        }

        public async Task PutStateAsync()
        {
            State state = UserState;
            if (state == null)
            {
                return;
            }
            // After a success, each returned state whose type matches the local one is applied
            // through state.Update; on failure the local change stays in memory only.
            JToken response = await Flap.PutState();
            if (Response.IsSuccess(response))
            {
                if (response["states"] != null)
                {
                    foreach (JToken jsonState in response["states"])
                    {
                        if (string.Equals((string)jsonState["type"], state.Type))
                        {
                            state.Update(jsonState);
                        }
                    }
                }
                await SaveUserSubscriptionToLocal();
            }
            else
            {
                Logger.Warn("Failed putting user state for user {0}", Id);
            }
        }

        public async Task<IList<Subscription>> GetUserSubscriptionFromLocal()
        {
            StorageFile file = await FileUtils.GetLocalStorageFile(FileUtils.BuildLocalFileUri(true, null, kUserDirectory, kSubscriptionsFileName));
            return await FileUtils.ReadJsonFile<List<Subscription>>(file);
        }

        private async Task SaveUserSubscriptionToLocal()
        {
            StorageFile file = await FileUtils.CreateLocalStorageFile(FileUtils.BuildLocalFileUri(true, null, kUserDirectory, kSubscriptionsFileName), CreationCollisionOption.ReplaceExisting, CreationCollisionOption.OpenIfExists);
            // An empty list is written when there are no subscriptions, so the file exists after
            // any save.
            await FileUtils.WriteJsonFile(file, Subscriptions ?? new List<Subscription>());
        }

        // the section's items, less those by authors the user muted (everywhere or in this section)
        public IList<Item> UnmutedSectionItems(Section section)
        {
            // Always returns a new list; a null section gives an empty one.
            List<Item> items = new List<Item>();
            if (section == null)
            {
                return items;
            }
            // Two mute lists apply: authors muted everywhere and authors muted for this section,
            // keyed by the section's remote id.
            IList<Author> mutedAuthors = UserStateData != null ? UserStateData.MutedAuthors : null;
            List<Author> mutedSectionAuthors = null;
            if (UserStateData != null && UserStateData.MutedAuthorsForSectionIdentifiers != null && section.remoteid != null)
            {
                UserStateData.MutedAuthorsForSectionIdentifiers.TryGetValue(section.remoteid, out mutedSectionAuthors);
            }
            foreach (Item item in section.Items)
            {
                if (!IsByAuthor(item, mutedAuthors) && !IsByAuthor(item, mutedSectionAuthors))
                {
                    items.Add(item);
                }
            }
            return items;
        }

        /// <summary>
        /// An author matches when its service is empty or equals the item's service, and a
        /// non-empty author id or username equals the item's; for example, an empty service with id
        /// "a1" matches "a1" on any service, and an author with both id and username empty never
        /// matches.
        /// </summary>
        private static bool IsByAuthor(Item item, IList<Author> authors)
        {
            if (authors != null)
            {
                foreach (Author author in authors)
                {
                    if ((string.IsNullOrEmpty(author.serviceName) || string.Equals(author.serviceName, item.service)) &&
                        ((!string.IsNullOrEmpty(author.authorID) && string.Equals(author.authorID, item.authorID)) ||
                         (!string.IsNullOrEmpty(author.authorUsername) && string.Equals(author.authorUsername, item.authorUsername))))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        #endregion Subscriptions

        #region Magazines

        public Magazine GetUserMagazine(string remoteId)
        {
            if (Magazines != null)
            {
                foreach (Magazine magazine in Magazines)
                {
                    if (string.Equals(magazine.remoteid, remoteId))
                    {
                        return magazine;
                    }
                }
            }
            return null;
        }

        public async Task<CreateMagazineResponse> CreateMagazine(string title, string description, string category, bool isPublic)
        {
            CreateMagazineResponse response = await Flap.CreateMagazine(title, description, category, isPublic);
            if (Response.IsSuccess(response) && response.magazine != null)
            {
                if (Magazines == null)
                {
                    Magazines = new List<Magazine>();
                }
                // Inserted at the front so the new magazine is listed first.
                Magazines.Insert(0, response.magazine);
                Raise(UserMagazineUpdate);
            }
            return response;
        }

        public async Task<bool> DeleteMagazine(string remoteId)
        {
            Magazine magazine = GetUserMagazine(remoteId);
            if (magazine == null)
            {
                return false;
            }
            // Deleted by its magazineTarget; the local list changes only after the server reports
            // success.
            JToken response = await Flap.DeleteMagazine(magazine.magazineTarget);
            if (Response.IsSuccess(response))
            {
                Magazines.Remove(magazine);
                Raise(UserMagazineUpdate);
                return true;
            }
            return false;
        }

        #endregion Magazines

        #region Follows

        public Follow GetUserFollow(string service, string userId)
        {
            if (Follows != null)
            {
                foreach (Follow follow in Follows)
                {
                    if (string.Equals(follow.service, service) && string.Equals(follow.userID, userId))
                    {
                        return follow;
                    }
                }
            }
            return null;
        }

        public bool IsFollowing(string service, string userId)
        {
            return GetUserFollow(service, userId) != null;
        }

        public async Task<bool> Follow(Follow follow)
        {
            JToken response = await Flap.Follow(follow.username, follow.service, follow.userID);
            if (Response.IsSuccess(response))
            {
                // Added only when follows are already loaded and the pair is absent; otherwise it
                // appears after the next LoadFollows.
                if (Follows != null && GetUserFollow(follow.service, follow.userID) == null)
                {
                    Follows.Insert(0, follow);
                }
                Raise(UserFollowUpdate);
                return true;
            }
            return false;
        }

        public async Task<bool> Unfollow(string remoteId, string userName, string service, string serviceUserId)
        {
            JToken response = await Flap.Unfollow(userName, service, serviceUserId);
            if (Response.IsSuccess(response))
            {
                if (Follows != null)
                {
                    // Removes entries matching either the remote id or the service and user id
                    // pair, so whichever identity the caller has is enough.
                    Follows.RemoveAll(follow => string.Equals(follow.remoteid, remoteId) ||
                        (string.Equals(follow.service, service) && string.Equals(follow.userID, serviceUserId)));
                }
                Raise(UserFollowUpdate);
                return true;
            }
            return false;
        }

        #endregion Follows

        #region Liked items

        /// <summary>
        /// Changes only the in-memory list; SaveLikedItems writes it. The Contains check avoids
        /// duplicates, and removing an absent oid does nothing.
        /// </summary>
        public void ToggleLikedItem(bool like, string oid)
        {
            if (LikedItems == null)
            {
                LikedItems = new List<string>();
            }
            if (like)
            {
                if (!LikedItems.Contains(oid))
                {
                    LikedItems.Add(oid);
                }
            }
            else
            {
                LikedItems.Remove(oid);
            }
        }

        public async Task LoadLikedItems()
        {
            StorageFile file = await FileUtils.GetLocalStorageFile(FileUtils.BuildLocalFileUri(true, null, kUserDirectory, kLikedItemsFileName));
            // A null result from the read becomes an empty list, so LikedItems is never null after
            // this.
            LikedItems = await FileUtils.ReadJsonFile<List<string>>(file) ?? new List<string>();
        }

        public async Task SaveLikedItems()
        {
            // Null means the list was never loaded, so the file is left as it is.
            if (LikedItems == null)
            {
                return;
            }
            StorageFile file = await FileUtils.CreateLocalStorageFile(FileUtils.BuildLocalFileUri(true, null, kUserDirectory, kLikedItemsFileName), CreationCollisionOption.ReplaceExisting, CreationCollisionOption.OpenIfExists);
            await FileUtils.WriteJsonFile(file, LikedItems);
        }

        #endregion Liked items

        /// <summary>
        /// The event's delegate is passed by value, so the null check and the call use the same
        /// subscriber list.
        /// </summary>
        private void Raise(EventHandler handler)
        {
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
