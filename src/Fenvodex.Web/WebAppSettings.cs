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
    }
}
