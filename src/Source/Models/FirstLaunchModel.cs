/*
 * Data for the first-launch flow: the sections a user can pick from and the default sections for
 * the topic picker, each with service, remote id, title, image names and description.
 */
using System.Collections.Generic;
using Fenvodex.Data;
using Fenvodex.Strings;

namespace Fenvodex.Models
{
    public class FirstLaunchModel : BaseModel
    {
        public IList<FirstLaunchSection> SectionsToChooseFrom;
        public IList<FirstLaunchSection> TopicPickerDefaultSections;
    }

    public class FirstLaunchSection : BaseModel
    {
        public string service { get; set; }
        public string remoteid { get; set; }
        public string title { get; set; }
        public string imageURL { get; set; }
        public string selectedPhotoImageName { get; set; }
        public string description { get; set; }
    }
}
