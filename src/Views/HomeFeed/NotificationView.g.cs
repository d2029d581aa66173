#pragma warning disable 1591

namespace Fenvodex.Views.HomeFeed
{
    partial class NotificationView : global::Windows.UI.Xaml.Controls.UserControl, global::Windows.UI.Xaml.Markup.IComponentConnector
    {
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.UserControl Root;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.ListBox TabBar;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.FlipView PageFlipView;

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private bool _contentLoaded;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        public void InitializeComponent()
        {
            if (_contentLoaded)
                return;

            _contentLoaded = true;
            global::Windows.UI.Xaml.Application.LoadComponent(this, new global::System.Uri("ms-appx:///Views/HomeFeed/NotificationView.xaml"), global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);
 
            Root = (global::Windows.UI.Xaml.Controls.UserControl)this.FindName("Root");
            TabBar = (global::Windows.UI.Xaml.Controls.ListBox)this.FindName("TabBar");
            PageFlipView = (global::Windows.UI.Xaml.Controls.FlipView)this.FindName("PageFlipView");
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        public void Connect(int connectionId, object target)
        {
            switch (connectionId)
            {
            case 1:
                {
                    global::Windows.UI.Xaml.FrameworkElement element1 = (global::Windows.UI.Xaml.FrameworkElement)target;
                    element1.Loaded += this.ShareWithYouSectionView_Loaded;
                    element1.Unloaded += this.ShareWithYouSectionView_Unloaded;
                }
                break;
            case 2:
                {
                    global::Windows.UI.Xaml.FrameworkElement element2 = (global::Windows.UI.Xaml.FrameworkElement)target;
                    element2.Loaded += this.NotificationSectionView_Loaded;
                    element2.Unloaded += this.NotificationSectionView_Unloaded;
                }
                break;
            case 3:
                {
                    global::Windows.UI.Xaml.Controls.Primitives.Selector element3 = (global::Windows.UI.Xaml.Controls.Primitives.Selector)target;
                    element3.SelectionChanged += this.TabBar_SelectionChanged;
                    global::Windows.UI.Xaml.UIElement element3_1 = (global::Windows.UI.Xaml.UIElement)target;
                    element3_1.PointerEntered += this.TabBar_PointerEntered;
                }
                break;
            }
            this._contentLoaded = true;
        }
    }
}

#pragma warning restore 1591
