#pragma warning disable 1591

namespace Fenvodex.Views
{
    partial class FindPeoplePage : global::Fenvodex.Common.BasePage, global::Windows.UI.Xaml.Markup.IComponentConnector
    {
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.ListBox TabBar;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Fenvodex.Controls.FenvodexPivot ContentPivot;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.Canvas AbsoluteCanvas;

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private bool _contentLoaded;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        public void InitializeComponent()
        {
            if (_contentLoaded)
                return;

            _contentLoaded = true;
            global::Windows.UI.Xaml.Application.LoadComponent(this, new global::System.Uri("ms-appx:///Views/FindPeoplePage.xaml"), global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);
 
            TabBar = (global::Windows.UI.Xaml.Controls.ListBox)this.FindName("TabBar");
            ContentPivot = (global::Fenvodex.Controls.FenvodexPivot)this.FindName("ContentPivot");
            AbsoluteCanvas = (global::Windows.UI.Xaml.Controls.Canvas)this.FindName("AbsoluteCanvas");
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        public void Connect(int connectionId, object target)
        {
            switch (connectionId)
            {
            case 1:
                {
                    global::Windows.UI.Xaml.Controls.Primitives.Selector element1 = (global::Windows.UI.Xaml.Controls.Primitives.Selector)target;
                    element1.SelectionChanged += this.TabBar_SelectionChanged;
                }
                break;
            case 2:
                {
                    global::Windows.UI.Xaml.Controls.Pivot element2 = (global::Windows.UI.Xaml.Controls.Pivot)target;
                    element2.PivotItemLoading += this.ContentPivot_PivotItemLoading;
                }
                break;
            case 3:
                {
                    global::Windows.UI.Xaml.FrameworkElement element3 = (global::Windows.UI.Xaml.FrameworkElement)target;
                    element3.Loaded += this.FindPeopleView_Loaded;
                    element3.Unloaded += this.FindPeopleView_Unloaded;
                    global::Fenvodex.Views.FindPeopleView element3_1 = (global::Fenvodex.Views.FindPeopleView)target;
                    element3_1.InviteButtonClicked += this.InviteButton_Click;
                }
                break;
            }
            this._contentLoaded = true;
        }
    }
}

#pragma warning restore 1591
