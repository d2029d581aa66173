#pragma warning disable 1591

namespace Fenvodex.Views
{
    partial class PhoneCreateFlyout : global::Fenvodex.Views.PhoneFlyout, global::Windows.UI.Xaml.Markup.IComponentConnector
    {
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.Grid rootGrid;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.TextBlock HeaderText;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.TextBox TitleBox;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.TextBox DescriptionBox;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.ComboBox CategoryBox;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.CheckBox PrivateCheckBox;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.Button DoneButton;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.Button CancelButton;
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
            global::Windows.UI.Xaml.Application.LoadComponent(this, new global::System.Uri("ms-appx:///Views/PhoneCreateFlyout.xaml"), global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);
 
            rootGrid = (global::Windows.UI.Xaml.Controls.Grid)this.FindName("rootGrid");
            HeaderText = (global::Windows.UI.Xaml.Controls.TextBlock)this.FindName("HeaderText");
            TitleBox = (global::Windows.UI.Xaml.Controls.TextBox)this.FindName("TitleBox");
            DescriptionBox = (global::Windows.UI.Xaml.Controls.TextBox)this.FindName("DescriptionBox");
            CategoryBox = (global::Windows.UI.Xaml.Controls.ComboBox)this.FindName("CategoryBox");
            PrivateCheckBox = (global::Windows.UI.Xaml.Controls.CheckBox)this.FindName("PrivateCheckBox");
            DoneButton = (global::Windows.UI.Xaml.Controls.Button)this.FindName("DoneButton");
            CancelButton = (global::Windows.UI.Xaml.Controls.Button)this.FindName("CancelButton");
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
                    global::Windows.UI.Xaml.Controls.TextBox element1 = (global::Windows.UI.Xaml.Controls.TextBox)target;
                    element1.TextChanged += this.TitleBox_TextChanged;
                }
                break;
            case 2:
                {
                    global::Windows.UI.Xaml.Controls.Primitives.ButtonBase element2 = (global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)target;
                    element2.Click += this.DoneButton_Click;
                }
                break;
            case 3:
                {
                    global::Windows.UI.Xaml.Controls.Primitives.ButtonBase element3 = (global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)target;
                    element3.Click += this.CancelButton_Click;
                }
                break;
            }
            this._contentLoaded = true;
        }
    }
}

#pragma warning restore 1591
