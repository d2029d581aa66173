/*
 * Bindable models for phone app bar entries: a menu item carrying a text label, and a button that
 * adds a Symbol icon to it. Each setter calls NotifyPropertyChanged only when the new value
 * differs from the stored one.
 */
using Windows.UI.Xaml.Controls;

namespace Fenvodex.Views
{
    public class PhoneAppBarMenuItem : Fenvodex.Models.BaseModel
    {
        private string _label;
        public string Label
        {
            get { return _label; }
            set
            {
                if (_label != value)
                {
                    _label = value;
                    NotifyPropertyChanged("Label");
                }
            }
        }
    }

    /// <summary>
    /// Derives from the menu item, so a button can stand wherever a PhoneAppBarMenuItem is expected
    /// and still carry its Label.
    /// </summary>
    public class PhoneAppBarButton : PhoneAppBarMenuItem
    {
        private Symbol _icon;
        public Symbol Icon
        {
            get { return _icon; }
            set
            {
                if (_icon != value)
                {
                    _icon = value;
                    NotifyPropertyChanged("Icon");
                }
            }
        }
    }
}
