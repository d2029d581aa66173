/*
 * Wraps the user's JSON data token and exposes typed views of it: table-of-contents subscriptions,
 * muted authors, and muted authors per section identifier. The JSON is the source of truth. update
 * rebuilds all three typed collections from it, and Subscribe and Unsubscribe edit the tocSections
 * array in the JSON and then call update. The ShowPicks and ShowReadLater flags read and write the
 * JSON directly. Without a token nothing is built, and the typed fields stay null.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Fenvodex.Models
{
    public class Data : BaseModel
    {
        public IList<Subscription> TocSections;
        public IList<Author> MutedAuthors;
        public IDictionary<string, List<Author>> MutedAuthorsForSectionIdentifiers;
        public JToken JsonData;

        public Data(JToken jsonData = null)
        {
            JsonData = jsonData;
            update();
        }

        /// <summary>
        /// Each rebuild creates new collections, so references taken before a Subscribe or
        /// Unsubscribe keep the old contents. A missing or JSON-null key leaves the matching
        /// collection empty.
        /// </summary>
        private void update()
        {
            if (JsonData != null)
            {
                TocSections = new List<Subscription>();
                MutedAuthors = new List<Author>();
                MutedAuthorsForSectionIdentifiers = new Dictionary<string, List<Author>>();
                if (JsonData["tocSections"] != null && JsonData["tocSections"].Type != JTokenType.Null)
                {
                    foreach (var jTocSection in JsonData["tocSections"])
                    {
                        TocSections.Add(JsonConvert.DeserializeObject<Subscription>(jTocSection.ToString()));
                    }
                }

                if (JsonData["mutedAuthors"] != null && JsonData["mutedAuthors"].Type != JTokenType.Null)
                {
                    foreach (var jMutedAuthor in JsonData["mutedAuthors"])
                    {
                        MutedAuthors.Add(JsonConvert.DeserializeObject<Author>(jMutedAuthor.ToString()));
                    }
                }

                if (JsonData["mutedAuthorsForSectionIdentifiers"] != null && JsonData["mutedAuthorsForSectionIdentifiers"].Type != JTokenType.Null)
                {
                    // Replaces the empty dictionary created above with the deserialized map.
                    MutedAuthorsForSectionIdentifiers = JsonConvert.DeserializeObject<Dictionary<string, List<Author>>>(JsonData["mutedAuthorsForSectionIdentifiers"].ToString());
                }
            }
        }

        public bool Subscribe(Subscription subscription)
        {
            if (JsonData != null)
            {
                JArray tocSections = JsonData["tocSections"] as JArray;
                if (tocSections == null)
                {
                    tocSections = new JArray();
                    JsonData["tocSections"] = tocSections;
                }
                // The new subscription goes to the front of tocSections, so it comes first in
                // TocSections after the rebuild. Returns false only when there is no JSON.
                tocSections.AddFirst(JObject.Parse(JsonConvert.SerializeObject(subscription)));
                update();
                return true;
            }
            return false;
        }

        public bool Unsubscribe(string remoteid)
        {
            if (JsonData != null && JsonData["tocSections"] is JArray)
            {
                JArray tocSections = JsonData["tocSections"] as JArray;
                JToken tocSectionToRemove = null;
                // Only the first entry whose remoteid matches is removed. Returns false when
                // nothing matches or there is no tocSections array.
                foreach (JToken tocSection in tocSections)
                {
                    if (tocSection["remoteid"].ToString() == remoteid)
                    {
                        tocSectionToRemove = tocSection;
                        break;
                    }
                }
                if (tocSectionToRemove != null)
                {
                    tocSections.Remove(tocSectionToRemove);
                    update();
                }

                return tocSectionToRemove != null;
            }
            return false;
        }

        public bool ShowPicks
        {
            // False when there is no JSON or no key. bool.Parse ignores case, so it accepts both a
            // JSON boolean and the "true"/"false" strings the setter writes.
            get { return JsonData != null && JsonData["showPicks"] != null && bool.Parse(JsonData["showPicks"].ToString()); }
            set
            {
                if (JsonData != null)
                {
                    if (JsonData["showPicks"] != null)
                    {
                        JsonData["showPicks"] = value ? "true" : "false";
                    }
                    else
                    {
                        (JsonData as JObject).Add("showPicks", value ? "true" : "false");
                    }
                }
            }
        }

        public bool ShowReadLater
        {
            // Same read and write rules as ShowPicks, using the showReadLater key.
            get { return JsonData != null && JsonData["showReadLater"] != null && bool.Parse(JsonData["showReadLater"].ToString()); }
            set
            {
                if (JsonData != null)
                {
                    if (JsonData["showReadLater"] != null)
                    {
                        JsonData["showReadLater"] = value ? "true" : "false";
                    }
                    else
                    {
                        (JsonData as JObject).Add("showReadLater", value ? "true" : "false");
                    }
                }
            }
        }
    }
}
