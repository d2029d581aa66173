#pragma warning disable 1591

namespace Fenvodex.Views.HomeFeed
{
    partial class SectionView : global::Fenvodex.Controls.FenvodexImageParent, global::Windows.UI.Xaml.Markup.IComponentConnector
    {
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.Grid RootGrid;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.Grid HeaderGrid;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.TextBlock TitleTextBlock;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.Primitives.ToggleButton FollowButton;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.ListView ItemsListView;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.StackPanel LoadingPanel;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.ProgressRing LoadingProgressRing;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.StackPanel FetchFailedPanel;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.TextBlock NoItemsTextBlock;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Fenvodex.Views.HomeFeed.SectionCoverView SectionCover;

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private bool _contentLoaded;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        public void InitializeComponent()
        {
            if (_contentLoaded)
                return;

            _contentLoaded = true;
            global::Windows.UI.Xaml.Application.LoadComponent(this, new global::System.Uri("ms-appx:///Views/HomeFeed/SectionView.xaml"), global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);
 
            RootGrid = (global::Windows.UI.Xaml.Controls.Grid)this.FindName("RootGrid");
            HeaderGrid = (global::Windows.UI.Xaml.Controls.Grid)this.FindName("HeaderGrid");
            TitleTextBlock = (global::Windows.UI.Xaml.Controls.TextBlock)this.FindName("TitleTextBlock");
            FollowButton = (global::Windows.UI.Xaml.Controls.Primitives.ToggleButton)this.FindName("FollowButton");
            ItemsListView = (global::Windows.UI.Xaml.Controls.ListView)this.FindName("ItemsListView");
            LoadingPanel = (global::Windows.UI.Xaml.Controls.StackPanel)this.FindName("LoadingPanel");
            LoadingProgressRing = (global::Windows.UI.Xaml.Controls.ProgressRing)this.FindName("LoadingProgressRing");
            FetchFailedPanel = (global::Windows.UI.Xaml.Controls.StackPanel)this.FindName("FetchFailedPanel");
            NoItemsTextBlock = (global::Windows.UI.Xaml.Controls.TextBlock)this.FindName("NoItemsTextBlock");
            SectionCover = (global::Fenvodex.Views.HomeFeed.SectionCoverView)this.FindName("SectionCover");
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        public void Connect(int connectionId, object target)
        {
            switch (connectionId)
            {
            case 1:
                {
                    global::Fenvodex.Views.Items.ActionButtons element1 = (global::Fenvodex.Views.Items.ActionButtons)target;
                    element1.ItemCommented += this.ActionButtons_ItemCommented;
                    element1.ItemFlipped += this.ActionButtons_ItemFlipped;
                    element1.ItemShared += this.ActionButtons_ItemShared;
                }
                break;
            case 2:
                {
                    global::Fenvodex.Views.Items.ActionButtons element2 = (global::Fenvodex.Views.Items.ActionButtons)target;
                    element2.ItemCommented += this.ActionButtons_ItemCommented;
                    element2.ItemFlipped += this.ActionButtons_ItemFlipped;
                    element2.ItemShared += this.ActionButtons_ItemShared;
                }
                break;
            case 3:
                {
                    global::Fenvodex.Views.Items.ActionButtons element3 = (global::Fenvodex.Views.Items.ActionButtons)target;
                    element3.ItemCommented += this.ActionButtons_ItemCommented;
                    element3.ItemFlipped += this.ActionButtons_ItemFlipped;
                    element3.ItemShared += this.ActionButtons_ItemShared;
                }
                break;
            case 4:
                {
                    global::Fenvodex.Views.Items.ActionButtons element4 = (global::Fenvodex.Views.Items.ActionButtons)target;
                    element4.ItemCommented += this.ActionButtons_ItemCommented;
                    element4.ItemFlipped += this.ActionButtons_ItemFlipped;
                    element4.ItemShared += this.ActionButtons_ItemShared;
                }
                break;
            case 5:
                {
                    global::Fenvodex.Views.Items.ActionButtons element5 = (global::Fenvodex.Views.Items.ActionButtons)target;
                    element5.ItemCommented += this.ActionButtons_ItemCommented;
                    element5.ItemFlipped += this.ActionButtons_ItemFlipped;
                    element5.ItemShared += this.ActionButtons_ItemShared;
                }
                break;
            case 6:
                {
                    global::Fenvodex.Views.Items.ActionButtons element6 = (global::Fenvodex.Views.Items.ActionButtons)target;
                    element6.ItemCommented += this.ActionButtons_ItemCommented;
                    element6.ItemFlipped += this.ActionButtons_ItemFlipped;
                    element6.ItemShared += this.ActionButtons_ItemShared;
                }
                break;
            case 7:
                {
                    global::Fenvodex.Views.Items.ActionButtons element7 = (global::Fenvodex.Views.Items.ActionButtons)target;
                    element7.ItemCommented += this.ActionButtons_ItemCommented;
                    element7.ItemFlipped += this.ActionButtons_ItemFlipped;
                    element7.ItemShared += this.ActionButtons_ItemShared;
                }
                break;
            case 8:
                {
                    global::Windows.UI.Xaml.Controls.Primitives.ButtonBase element8 = (global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)target;
                    element8.Click += this.FollowButton_Click;
                }
                break;
            case 9:
                {
                    global::Windows.UI.Xaml.Controls.ListViewBase element9 = (global::Windows.UI.Xaml.Controls.ListViewBase)target;
                    element9.ItemClick += this.ItemsListView_ItemClick;
                    element9.ContainerContentChanging += this.ItemsListView_ContainerContentChanging;
                }
                break;
            case 10:
                {
                    global::Windows.UI.Xaml.Controls.Primitives.ButtonBase element10 = (global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)target;
                    element10.Click += this.AppBarRefresh_Click;
                }
                break;
            case 11:
                {
                    global::Windows.UI.Xaml.UIElement element11 = (global::Windows.UI.Xaml.UIElement)target;
                    element11.Tapped += this.SectionCover_Tapped;
                }
                break;
            }
            this._contentLoaded = true;
        }
    }
}

#pragma warning restore 1591
