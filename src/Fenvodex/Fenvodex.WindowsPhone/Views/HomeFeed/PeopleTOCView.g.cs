#pragma warning disable 1591

namespace Fenvodex.Views.HomeFeed
{
    partial class PeopleTOCView : global::Fenvodex.Controls.FenvodexImageParent, global::Windows.UI.Xaml.Markup.IComponentConnector
    {
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.ListView PeopleList;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.Grid EmptyFollowingGrid;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.StackPanel LoadingPanel;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.StackPanel FetchFailedPanel;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.ProgressRing LoadingProgressRing;

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private bool _contentLoaded;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        public void InitializeComponent()
        {
            if (_contentLoaded)
                return;

            _contentLoaded = true;
            global::Windows.UI.Xaml.Application.LoadComponent(this, new global::System.Uri("ms-appx:///Fenvodex/Fenvodex.WindowsPhone/Views/HomeFeed/PeopleTOCView.xaml"), global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);
 
            PeopleList = (global::Windows.UI.Xaml.Controls.ListView)this.FindName("PeopleList");
            EmptyFollowingGrid = (global::Windows.UI.Xaml.Controls.Grid)this.FindName("EmptyFollowingGrid");
            LoadingPanel = (global::Windows.UI.Xaml.Controls.StackPanel)this.FindName("LoadingPanel");
            FetchFailedPanel = (global::Windows.UI.Xaml.Controls.StackPanel)this.FindName("FetchFailedPanel");
            LoadingProgressRing = (global::Windows.UI.Xaml.Controls.ProgressRing)this.FindName("LoadingProgressRing");
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        public void Connect(int connectionId, object target)
        {
            switch (connectionId)
            {
            case 1:
                {
                    global::Windows.UI.Xaml.Controls.ListViewBase element1 = (global::Windows.UI.Xaml.Controls.ListViewBase)target;
                    element1.ItemClick += this.PeopleList_ItemClick;
                }
                break;
            case 2:
                {
                    global::Windows.UI.Xaml.Controls.Primitives.ButtonBase element2 = (global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)target;
                    element2.Click += this.AppBarRefresh_Click;
                }
                break;
            }
            this._contentLoaded = true;
        }
    }
}

#pragma warning restore 1591
