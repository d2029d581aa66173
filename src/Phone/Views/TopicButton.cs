/*
 * A Button that uses the default style for its own type and exposes a Topic that only the class
 * itself can set.
 */
using Fenvodex.Models;
using Fenvodex.Models.TileContent;
using Fenvodex.Util;
using Windows.ApplicationModel.Resources;
using Windows.UI.Text;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media.Imaging;
using Fenvodex.Data;
using Windows.UI.Core;

namespace Fenvodex.Views
{
    public class TopicButton : Button
    {
        public TopicButton()
            : base()
        {
            // Points the control at the default style whose target type is TopicButton.
            this.DefaultStyleKey = typeof(TopicButton);
        }

        public new Topic Topic { get; private set; }
    }
}
