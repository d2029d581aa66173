/*
 * Holds the type, revision and data of a state response and refreshes them from JSON through
 * Update.
 */
using System;
using Newtonsoft.Json.Linq;

namespace Fenvodex.Models
{
    // Top-level state object returned by flapi/state.json

    public class State : BaseModel
    {
        public string Type;
        public string Revision;
        public Data Data;

        public State(JToken jsonData)
        {
            Update(jsonData);
        }

        /// <summary>
        /// Data is replaced only when the JSON has a "data" node, while Type and Revision are
        /// always reset, to null when absent; null input leaves everything as it was.
        /// </summary>
        public void Update(JToken jsonData)
        {
            if (jsonData != null)
            {
                if (jsonData["data"] != null)
                {
                    this.Data = new Data(jsonData["data"]);
                }
                Type = jsonData["type"] != null ? jsonData["type"].ToString() : null;
                Revision = jsonData["revision"] != null ? jsonData["revision"].ToString() : null;
            }
        }

      public bool IsUserState 
      {
       get 
         {
          return string.Equals(Type, "user");
        }
      }
    }
}
