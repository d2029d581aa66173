/*
 * Builds a user profile from a JSON token that holds a "userInfo" object with the user id, name,
 * states, magazines, contributor magazines and services. The constructor parses everything once,
 * and the properties afterwards only read the stored fields. Among the states, the one flagged as
 * the user state becomes UserState, and a default one is synthesized if none is flagged. The
 * "fenvodex" service supplies the username and backs Email, ProfileImageUrl and Description.
 * Services that SocialServices marks as able to compose are also collected as shareable.
 */
using Fenvodex.Static;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Windows;
using Windows.Security.Credentials;
using Windows.UI.Popups;

namespace Fenvodex.Models {
    public class UserInfo : BaseModel {
        /// <summary>
        /// Kept exactly as passed in, including null, and never modified after construction.
        /// </summary>
        public JToken jsonData;

        private int _userid;
        private string _name;
        private string _username;
        private IList<State> _states;
        private State _userState;
        private IList<Magazine> _magazines;
        private IList<Magazine> _contributorMagazines;
        private IList<Service> _services;
        private Service _fenvodexService;
        private IList<Service> _shareableServices;

        /// <summary>
        /// A null token, a JSON null token or a missing "userInfo" key leaves every field at its
        /// default: userid 0 and every reference null.
        /// </summary>
        public UserInfo(JToken jsonData = null) {
            this.jsonData = jsonData;
            if (this.jsonData != null && this.jsonData.Type != JTokenType.Null && this.jsonData["userInfo"] != null) {
                // Once "userInfo" exists, "userid" is effectively required: if it is absent,
                // ToString is called on a null token, and a non-integer value makes int.Parse
                // throw.
                this._userid = int.Parse(this.jsonData["userInfo"]["userid"].ToString());
                this._name = this.jsonData["userInfo"]["name"] != null ? this.jsonData["userInfo"]["name"].ToString() : null;
                // Stays null unless myServices contains a service named "fenvodex".
                this._username = null;
                if (this.jsonData["userInfo"]["states"] != null) {
                    this._states = new List<State>();
                    foreach (JToken jsonState in this.jsonData["userInfo"]["states"]) {
                        var state = new State(jsonState);
                        this._states.Add(state);
                        // If several states report IsUserState, the last one in the array wins.
                        if (state.IsUserState) {
                            this._userState = state;
                        }
                    }
                    // The fallback has revision 0 and empty section and muted-author collections.
                    // It guarantees UserState is non-null whenever a "states" key is present.
                    if (this._userState == null) {
                        var jsonState = @"{ ""type"" : ""user"", ""revision"" : 0, ""data"" : { ""tocSections"" : [], ""mutedAuthors"" : [], ""mutedAuthorsForSectionIdentifiers"" : { } } }";
                        var state = new State(JObject.Parse(jsonState));
                        this._states.Add(state);
                        this._userState = state;
                    }
                }
                if (this.jsonData["userInfo"]["magazines"] != null) {
                    this._magazines = new List<Magazine>();
                    // Each element is turned back into JSON text and deserialized by Json.NET, so
                    // Magazine's own serialization settings apply.
                    foreach (dynamic jsonMagazine in this.jsonData["userInfo"]["magazines"]) {
                        this._magazines.Add(JsonConvert.DeserializeObject<Magazine>(jsonMagazine.ToString()));
                    }
                }
                if (this.jsonData["userInfo"]["contributorMagazines"] != null) {
                    this._contributorMagazines = new List<Magazine>();
                    foreach (dynamic jsonContributorMagazine in this.jsonData["userInfo"]["contributorMagazines"]) {
                        this._contributorMagazines.Add(JsonConvert.DeserializeObject<Magazine>(jsonContributorMagazine.ToString()));
                    }
                }
                // Both lists are created together, so ShareableServices is null exactly when
                // myServices is null and may be empty otherwise.
                if (this.jsonData["userInfo"]["myServices"] != null) {
                    this._services = new List<Service>();
                    this._shareableServices = new List<Service>();
                    foreach (dynamic jsonService in this.jsonData["userInfo"]["myServices"]) {
                        var service = JsonConvert.DeserializeObject<Service>(jsonService.ToString());
                        this._services.Add(service);
                        // With more than one "fenvodex" entry, the last one supplies
                        // FenvodexService and username.
                        if (service.service == "fenvodex") {
                            this._fenvodexService = service;
                            this._username = this._fenvodexService.screenname;
                        }
                        // The capability lookup defaults to false, so services unknown to
                        // SocialServices are never treated as shareable.
                        if (SocialServices.Instance.Get(service.service, "canCompose", false) == true) {
                            this._shareableServices.Add(service);
                        }
                    }
                }
            }
        }

        public int userid { get { return this._userid; } }
        public string name { get { return this._name; } }
        public string username { get { return this._username; } }
        public IList<Service> myServices { get { return this._services; } }
        public IList<Magazine> magazines { get { return this._magazines; } }
        public IList<Magazine> contributorMagazines { get { return this._contributorMagazines; } }
        public IList<State> states { get { return this._states; } }
        public Service FenvodexService { get { return this._fenvodexService; } }

        public int Id { get { return this.userid; } }
        /// <summary>
        /// Email, ProfileImageUrl and Description all return null when no "fenvodex" service was
        /// parsed.
        /// </summary>
        public string Email { get {
            if (this.FenvodexService != null) {
                return this.FenvodexService.email;
            } else {
                return null;
            }
        } }
        public string ProfileImageUrl {
            get {
                if (this.FenvodexService != null && this.FenvodexService.profileImage != null) {
                    return this.FenvodexService.profileImage.DisplayUrl;
                } else {
                    return null;
                }
            }
        }
        public String Description {
            get {
                if (this.FenvodexService != null) {
                    return this.FenvodexService.description;
                } else {
                    return null;
                }
            }
        }

        /// <summary>
        /// Null when "userInfo" or its "states" key was missing, because only then is _userState
        /// never assigned.
        /// </summary>
        public IList<Subscription> Subscriptions {
            get {
                if (this._userState != null) {
                    return this._userState.Data.TocSections;
                } else {
                    return null;
                }
            }
        }

        public IList<Service> ShareableServices {
            get {
                return this._shareableServices;
            }
        }

        public State UserState { get { return this._userState; } }
    }
}
