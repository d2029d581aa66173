/*
 * Plain search result model with no change notifications. The image shows only when a URL is set
 * and the spinner is off.
 */
using System;

namespace Fenvodex.Views
{
    public class PhoneSearchResult
    {
        public string Title { get; set; }
        public string Subtitle { get; set; }
        public Uri ImageURL { get; set; }
        public string NavigateRoute { get; set; }
        public string SectionID { get; set; }
        public bool ShowSpinner { get; set; }

        public bool ShowImage { get { return !ShowSpinner && ImageURL != null; } }
    }
}
