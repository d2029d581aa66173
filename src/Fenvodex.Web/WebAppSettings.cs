using Fenvodex.Strings;

namespace Fenvodex.Web
{
    public class WebAppSetting
    {
        public enum SettingType { String, Boolean }

        public string DisplayName { get; set; }
        public string Id { get; set; }
        public object Value { get; set; }
        public object OriginalValue { get; set; }
        public SettingType Type { get; set; }
        public string Description { get; set; }

        /// <summary>
        /// A web app setting kept in the local settings under the given key, with its current value.
        /// </summary>
        public WebAppSetting(LocalSettingsKey key, string displayName, string description)
        {
            Id = key.ToString();
            DisplayName = displayName;
            Description = description;

            // A bool set by SetBool reads as no string; a default from the resources is "true"/"false" or other text
            string stringValue = LocalSettings.Instance.GetString(key);
            bool boolValue;
            if (stringValue == null)
            {
                Type = SettingType.Boolean;
                Value = LocalSettings.Instance.GetBool(key);
            }
            else if (bool.TryParse(stringValue, out boolValue))
            {
                Type = SettingType.Boolean;
                Value = boolValue;
            }
            else
            {
                // Any text that does not parse as a bool stays a String setting.
                Type = SettingType.String;
                Value = stringValue;
            }
            // This keeps the value as loaded. Value has a public setter and may change while this
            // stays the same.
            OriginalValue = Value;
        }
    }
}
