#pragma warning disable 1591

namespace Fenvodex.Views
{
    partial class TopicPickerPage : global::Fenvodex.Common.BasePage, global::Windows.UI.Xaml.Markup.IComponentConnector
    {
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.AppBarButton NextButton;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.Grid RootGrid;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.TextBlock TopicPickerTitle;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Fenvodex.Views.TopicListView TopicListView;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.StackPanel SearchingProgressBox;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.ProgressRing SearchingProgressRing;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.TextBlock SearchingProgressText;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.ListViewItem DoneButton;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.ListViewItem SearchButton;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.ListViewItem ClearButton;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.TextBox SearchBox;

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private bool _contentLoaded;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        public void InitializeComponent()
        {
            if (_contentLoaded)
                return;

            _contentLoaded = true;
            global::Windows.UI.Xaml.Application.LoadComponent(this, new global::System.Uri("ms-appx:///Views/TopicPickerPage.xaml"), global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);
 
            NextButton = (global::Windows.UI.Xaml.Controls.AppBarButton)this.FindName("NextButton");
            RootGrid = (global::Windows.UI.Xaml.Controls.Grid)this.FindName("RootGrid");
            TopicPickerTitle = (global::Windows.UI.Xaml.Controls.TextBlock)this.FindName("TopicPickerTitle");
            TopicListView = (global::Fenvodex.Views.TopicListView)this.FindName("TopicListView");
            SearchingProgressBox = (global::Windows.UI.Xaml.Controls.StackPanel)this.FindName("SearchingProgressBox");
            SearchingProgressRing = (global::Windows.UI.Xaml.Controls.ProgressRing)this.FindName("SearchingProgressRing");
            SearchingProgressText = (global::Windows.UI.Xaml.Controls.TextBlock)this.FindName("SearchingProgressText");
            DoneButton = (global::Windows.UI.Xaml.Controls.ListViewItem)this.FindName("DoneButton");
            SearchButton = (global::Windows.UI.Xaml.Controls.ListViewItem)this.FindName("SearchButton");
            ClearButton = (global::Windows.UI.Xaml.Controls.ListViewItem)this.FindName("ClearButton");
            SearchBox = (global::Windows.UI.Xaml.Controls.TextBox)this.FindName("SearchBox");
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
                    element1.Click += this.NextButton_Click;
                }
                break;
            case 2:
                {
                    global::Fenvodex.Views.TopicListView element2 = (global::Fenvodex.Views.TopicListView)target;
                    element2.SelectedTopicsChanged += this.TopicList_SelectedTopicsChanged;
                }
                break;
            case 3:
                {
                    global::Windows.UI.Xaml.UIElement element3 = (global::Windows.UI.Xaml.UIElement)target;
                    element3.PointerReleased += this.DoneButton_PointerReleased;
                }
                break;
            case 4:
                {
                    global::Windows.UI.Xaml.UIElement element4 = (global::Windows.UI.Xaml.UIElement)target;
                    element4.PointerReleased += this.Search_Click;
                }
                break;
            case 5:
                {
                    global::Windows.UI.Xaml.UIElement element5 = (global::Windows.UI.Xaml.UIElement)target;
                    element5.PointerReleased += this.Clear_Click;
                }
                break;
            case 6:
                {
                    global::Windows.UI.Xaml.Controls.TextBox element6 = (global::Windows.UI.Xaml.Controls.TextBox)target;
                    element6.TextChanged += this.SearchBox_TextChanged;
                    global::Windows.UI.Xaml.UIElement element6_1 = (global::Windows.UI.Xaml.UIElement)target;
                    element6_1.GotFocus += this.SearchBox_GotFocus;
                    element6_1.LostFocus += this.SearchBox_LostFocus;
                }
                break;
            }
            this._contentLoaded = true;
        }
    }
}

#pragma warning restore 1591
