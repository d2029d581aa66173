#pragma warning disable 1591

namespace Fenvodex.Views
{
    partial class FindPeopleView : global::Fenvodex.Controls.FenvodexImageParent, global::Windows.UI.Xaml.Markup.IComponentConnector
    {
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Data.CollectionViewSource SuggestedFollowsGroups;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.ListView PeopleList;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.Grid EmptyFollowsGrid;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.TextBlock EmptyFollowsText;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.Button InviteButton;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.Grid LoginGrid;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.TextBlock LoginText;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.Button LoginButton;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.StackPanel LoadingPanel;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.ProgressRing LoadingProgressRing;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.StackPanel FetchFailedPanel;

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private bool _contentLoaded;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        public void InitializeComponent()
        {
            if (_contentLoaded)
                return;

            _contentLoaded = true;
            global::Windows.UI.Xaml.Application.LoadComponent(this, new global::System.Uri("ms-appx:///Fenvodex.WindowsPhoneApp/Views/FindPeopleView.xaml"), global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);
 
            SuggestedFollowsGroups = (global::Windows.UI.Xaml.Data.CollectionViewSource)this.FindName("SuggestedFollowsGroups");
            PeopleList = (global::Windows.UI.Xaml.Controls.ListView)this.FindName("PeopleList");
            EmptyFollowsGrid = (global::Windows.UI.Xaml.Controls.Grid)this.FindName("EmptyFollowsGrid");
            EmptyFollowsText = (global::Windows.UI.Xaml.Controls.TextBlock)this.FindName("EmptyFollowsText");
            InviteButton = (global::Windows.UI.Xaml.Controls.Button)this.FindName("InviteButton");
            LoginGrid = (global::Windows.UI.Xaml.Controls.Grid)this.FindName("LoginGrid");
            LoginText = (global::Windows.UI.Xaml.Controls.TextBlock)this.FindName("LoginText");
            LoginButton = (global::Windows.UI.Xaml.Controls.Button)this.FindName("LoginButton");
            LoadingPanel = (global::Windows.UI.Xaml.Controls.StackPanel)this.FindName("LoadingPanel");
            LoadingProgressRing = (global::Windows.UI.Xaml.Controls.ProgressRing)this.FindName("LoadingProgressRing");
            FetchFailedPanel = (global::Windows.UI.Xaml.Controls.StackPanel)this.FindName("FetchFailedPanel");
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
                    element2.Click += this.FollowButton_Click;
                }
                break;
            case 3:
                {
                    global::Windows.UI.Xaml.Controls.Primitives.ButtonBase element3 = (global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)target;
                    element3.Click += this.InviteButton_Click;
                }
                break;
            case 4:
                {
                    global::Windows.UI.Xaml.Controls.Primitives.ButtonBase element4 = (global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)target;
                    element4.Click += this.LoginButton_Click;
                }
                break;
            case 5:
                {
                    global::Windows.UI.Xaml.Controls.Primitives.ButtonBase element5 = (global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)target;
                    element5.Click += this.AppBarRefresh_Click;
                }
                break;
            }
            this._contentLoaded = true;
        }
    }
}

#pragma warning restore 1591
