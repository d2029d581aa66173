using Fenvodex.Views.HomeFeed;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;
namespace Fenvodex.Views {
    public sealed partial class ContentGuidePage
    { }
}
