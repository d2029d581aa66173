/*
 * Plain data holder for a user's nullable id, name and service list, with no parsing logic of its
 * own.
 */
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Dynamic;
using Windows.Security.Credentials;
using Windows.UI.Popups;

namespace Fenvodex.Models {
    public class UserMetadata {
        public int? userid { get; set; }
        public string name { get; set; }
        public IList<Service> myServices { get; set; }
    }
}
