/*
 * Bindable model for a service entry whose icon color follows its selection state. A selected
 * entry takes the service's color from PhoneFlyoutConstants.ServiceColors, or a dark fallback. An
 * unselected entry is light gray.
 */
using System;
using Windows.UI.Xaml;

namespace Fenvodex.Views
{
    public class PhoneFlyoutService : Fenvodex.Models.BaseModel
    {
        /// <summary>
        /// Setting Service raises no notification. Bound icon colors are read again only after
        /// IsSelected changes.
        /// </summary>
        public string Service{ get; set; }

        private string _iconGlyph;
        public string IconGlyph
        {
            get { return _iconGlyph; }
            set
            {
                if (_iconGlyph != value)
                {
                    _iconGlyph = value;
                    NotifyPropertyChanged("IconGlyph");
                }
            }
        }

        /// <summary>
        /// Computed on each read, so it has no backing field. A selected entry whose Service is
        /// null, empty, or missing from the map gets #333.
        /// </summary>
        public string IconColor
        {
            get
            {
                if (IsSelected)
                {
                    if (!String.IsNullOrEmpty(Service) && PhoneFlyoutConstants.ServiceColors.ContainsKey(Service))
                        return PhoneFlyoutConstants.ServiceColors[Service];
                    return "#333";
                }
                return "#d8d8d8";
            }
        }

        private bool _isSelected;
        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                if (_isSelected != value)
                {
                    _isSelected = value;
                    // The notification names IconColor, because that computed property is what
                    // changes when the selection flips.
                    NotifyPropertyChanged("IconColor");
                }
            }
        }

        /// <summary>
        /// Unlike the grid-based widths elsewhere, this one is assigned by callers and announced on
        /// change.
        /// </summary>
        private double _width;
        public double Width
        {
            get { return _width; }
            set
            {
                if (_width != value)
                {
                    _width = value;
                    NotifyPropertyChanged("Width");
                }
            }
        }
    }
}
