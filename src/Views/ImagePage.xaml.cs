/*
 * Detail page for an image item that declares its bottom app bar buttons and menus by string key
 * and binds its data context to Item. On navigation, the base handling runs first, then Item is
 * rebound and the canvas control is handed to the base class. While a request is in progress, a
 * message box shows "deleting" or "saving" text.
 */
using Fenvodex.Strings;
using System.Collections.Generic;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Navigation;
using Fenvodex.Controls;
using System.Threading.Tasks;

namespace Fenvodex.Views
{
    public sealed partial class ImagePage : DetailPage
    {
        public ImagePage()
        {
            this.BottomAppBarButtons = new List<string>() 
            {
                "winshare", 
                "like", 
                "comment", 
                "flip",
            };
            this.BottomAppBarMenus = new List<string>()
            {
                "flag_inappropriate",
                "view_on_web_popover",
            };
            this.BottomAppBarUserMagazineMenus = new List<string>()
            {
                "remove_article",
                "promote_to_cover",
            };
            InitializeComponent();
            DataContext = Item;
        }

        protected override async Task OnNavigatedToInternalAsync(NavigationEventArgs e)
        {
            await base.OnNavigatedToInternalAsync(e);
            // Rebound after the base navigation completes, so the binding uses Item as it stands
            // after navigation rather than its value at construction.
            DataContext = Item;
            AbsoluteCanvasControl = AbsoluteCanvas;
        }

        protected override void SetRequestState(bool isInProgress, bool isDeleting = false)
        {
            base.SetRequestState(isInProgress, isDeleting);
            // The base state change runs first; here the message box is shown only while a request
            // runs and is collapsed once it ends, whatever the delete flag.
            if (isInProgress)
            {
                MessageText.Text = ClientStrings.Instance.Get(isDeleting ? "deleting" : "saving");
                MessageBox.Visibility = Visibility.Visible;
            }
            else
            {
                MessageBox.Visibility = Visibility.Collapsed;
            }
        }
    }
}
