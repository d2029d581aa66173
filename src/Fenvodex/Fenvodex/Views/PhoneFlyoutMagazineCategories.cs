/*
 * Bindable model for a magazine category. TextTitle raises a change notification when it changes.
 * Value is a plain property and raises none.
 */
using Windows.UI.Xaml;

namespace Fenvodex.Views
{
    public class PhoneFlyoutMagazineCategory : Fenvodex.Models.BaseModel
    {
        private string _textTitle;
        public string TextTitle
        {
            get { return _textTitle; }
            set
            {
                if (_textTitle != value)
                {
                    _textTitle = value;
                    NotifyPropertyChanged("TextTitle");
                }
            }
        }
        public string Value { get; set; }
    }
}
