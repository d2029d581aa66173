using FenvodexTransparentStatusBar;
using Fenvodex.Common;
using Fenvodex.Models;
using Fenvodex.Service;
using Fenvodex.Static;
using Fenvodex.Utils;
using Fenvodex.Views.HomeFeed;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;
namespace Fenvodex.Views {
    public sealed partial class ContentGuideSectionPage
    { }
}
