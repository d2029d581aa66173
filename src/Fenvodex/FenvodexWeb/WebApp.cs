using System.Collections.Generic;
using Fenvodex.Utils;
using Windows.ApplicationModel;

namespace Fenvodex.Web
{
    /// <summary>
    /// Holds the current user's details as returned from the web app.
    /// </summary>
    public class WebAppUser 
    {
        private const string kScriptingGetCurrentUserDescription = "description";
        private const string kScriptingGetCurrentUserEmail = "email";
        private const string kScriptingGetCurrentUserId = "userid";
        private const string kScriptingGetCurrentUserName = "name";
        private const string kScriptingGetCurrentUserProfileImageURL = "profileImageURL";

        /// <summary>
        /// Gets the user ID for the current user, or 0 if none logged in.
        /// </summary>
		public int Id { get; private set; }
        /// <summary>
        /// Gets the user's liquified name suitable for display.
        /// </summary>
        public string Name { get; private set; }
        /// <summary>
        /// Gets the user's email address, if known by the server.
        /// </summary>
        public string Email { get; private set; }
        /// <summary>
        /// Gets the url of the user's Fenvodex profile photo.
        /// </summary>
        public string ProfileImageUrl { get; private set; }
        /// <summary>
        /// Gets the user's Fenvodex profile description, which may be an empty string.
        /// </summary>
        public string Description { get; private set; }
        /// <summary>
        /// Gets a value indicating whether the user has a current valid login session.
        /// </summary>
        public bool IsLoggedIn
        {
            // Only a positive id counts as logged in. Zero, including a missing userid, means no
            // session.
            get { return this.Id > 0; }
        }

        /// <summary>
        /// Construct an instance of this object given the returned web app object.
        /// </summary>
        /// <param name="webAppObject">The dictionary of strings returned from web app with the info above.</param>
        public WebAppUser(Dictionary<string, object> webAppObject)
        {
            // ToString lets both a boxed number and a numeric string parse. A missing key yields
            // 0, but a value that is present and not an integer makes int.Parse throw.
            this.Id = webAppObject.ContainsKey(kScriptingGetCurrentUserId) ? int.Parse(webAppObject[kScriptingGetCurrentUserId].ToString()) : 0;
            // The `as string` cast gives null for a value that is not a string, so a wrong type
            // and a missing key look the same.
            this.Name = webAppObject.ContainsKey(kScriptingGetCurrentUserName) ? webAppObject[kScriptingGetCurrentUserName] as string : null;
            this.Email = webAppObject.ContainsKey(kScriptingGetCurrentUserEmail) ? webAppObject[kScriptingGetCurrentUserEmail] as string : null;
            this.ProfileImageUrl = webAppObject.ContainsKey(kScriptingGetCurrentUserProfileImageURL) ? webAppObject[kScriptingGetCurrentUserProfileImageURL] as string : null;
            this.Description = webAppObject.ContainsKey(kScriptingGetCurrentUserDescription) ? webAppObject[kScriptingGetCurrentUserDescription] as string : null;
        }
    }
}
