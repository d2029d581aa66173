/*
 * Bindable model for a magazine entry in the phone flyout. Title, background image and icon glyph
 * call NotifyPropertyChanged only on real changes. Its size is fixed by PhoneFlyoutConstants, and
 * the identifier properties are plain. Whether the entry is private is worked out from the icon
 * glyph.
 */
using Fenvodex.Utils;
using System;

namespace Fenvodex.Views
{
    public class PhoneFlyoutMagazine : Fenvodex.Models.BaseModel
    {
        /// <summary>
        /// Resolved once per type, the first time the class is used. IsPrivate compares the icon
        /// against this glyph.
        /// </summary>
        private static readonly string kLockGlyph = FontUtils.GlyphForId("lock", FontUtils.GlyphType.Normal);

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

        private Uri _backgroundImage;
        public Uri BackgroundImage
        {
            get { return _backgroundImage; }
            set
            {
                if (_backgroundImage != value)
                {
                    _backgroundImage = value;
                    NotifyPropertyChanged("BackgroundImage");
                }
            }
        }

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
        /// Width and Height both read the same constant, so a magazine entry is always square.
        /// </summary>
        public double Width { get { return PhoneFlyoutConstants.MagazineWidthHeight; } }
        public double Height { get { return PhoneFlyoutConstants.MagazineWidthHeight; } }

        public string Target { get; set; }

        public bool IsSelectable { get; set; }

        public string RemoteID { get; set; }
        public string Category { get; set; }
        public string SocialID { get; set; }

        /// <summary>
        /// Not stored: it is true only when IconGlyph holds the same characters as the lock glyph,
        /// compared ordinally. Setting IconGlyph is what changes it, and no separate notification
        /// is raised for it.
        /// </summary>
        public bool IsPrivate { get { return String.Equals(IconGlyph, kLockGlyph); } }
    }
}
