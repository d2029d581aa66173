#pragma warning disable 1591

namespace Fenvodex.Views.HomeFeed
{
    partial class RecommendedView : global::Windows.UI.Xaml.Controls.UserControl, global::Windows.UI.Xaml.Markup.IComponentConnector
    {
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Data.CollectionViewSource RecommendedGroups;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.Grid BackgroundImageGird;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Fenvodex.Controls.FenvodexImage BackgroundImage;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.ListView GroupList;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.Border FooterGrid;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.TextBlock FooterText;

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private bool _contentLoaded;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        public void InitializeComponent()
        {
            if (_contentLoaded)
                return;

            _contentLoaded = true;
            global::Windows.UI.Xaml.Application.LoadComponent(this, new global::System.Uri("ms-appx:///Views/HomeFeed/RecommendedView.xaml"), global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);
 
            RecommendedGroups = (global::Windows.UI.Xaml.Data.CollectionViewSource)this.FindName("RecommendedGroups");
            BackgroundImageGird = (global::Windows.UI.Xaml.Controls.Grid)this.FindName("BackgroundImageGird");
            BackgroundImage = (global::Fenvodex.Controls.FenvodexImage)this.FindName("BackgroundImage");
            GroupList = (global::Windows.UI.Xaml.Controls.ListView)this.FindName("GroupList");
            FooterGrid = (global::Windows.UI.Xaml.Controls.Border)this.FindName("FooterGrid");
            FooterText = (global::Windows.UI.Xaml.Controls.TextBlock)this.FindName("FooterText");
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        public void Connect(int connectionId, object target)
        {
            switch (connectionId)
            {
            case 1:
                {
                    global::Windows.UI.Xaml.Controls.Primitives.ButtonBase element1 = (global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)target;
                    element1.Click += this.FollowButton_Click;
                }
                break;
            case 2:
                {
                    global::Windows.UI.Xaml.Controls.Primitives.ButtonBase element2 = (global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)target;
                    element2.Click += this.FollowButton_Click;
                }
                break;
            case 3:
                {
                    global::Windows.UI.Xaml.Controls.Primitives.ButtonBase element3 = (global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)target;
                    element3.Click += this.FollowButton_Click;
                }
                break;
            case 4:
                {
                    global::Windows.UI.Xaml.Controls.ListViewBase element4 = (global::Windows.UI.Xaml.Controls.ListViewBase)target;
                    element4.ItemClick += this.GroupList_ItemClick;
                }
                break;
            case 5:
                {
                    global::Windows.UI.Xaml.UIElement element5 = (global::Windows.UI.Xaml.UIElement)target;
                    element5.PointerReleased += this.FooterGrid_PointerReleased;
                }
                break;
            }
            this._contentLoaded = true;
        }
    }
}

#pragma warning restore 1591
