#pragma warning disable 1591

namespace Fenvodex.Views
{
    partial class SignInPage : global::Fenvodex.Common.BasePage, global::Windows.UI.Xaml.Markup.IComponentConnector
    {
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.TextBox UserNameTextBox;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.PasswordBox PasswordTextBox;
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
            global::Windows.UI.Xaml.Application.LoadComponent(this, new global::System.Uri("ms-appx:///Views/SignInPage.xaml"), global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);
 
            UserNameTextBox = (global::Windows.UI.Xaml.Controls.TextBox)this.FindName("UserNameTextBox");
            PasswordTextBox = (global::Windows.UI.Xaml.Controls.PasswordBox)this.FindName("PasswordTextBox");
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
                    global::Windows.UI.Xaml.Controls.Primitives.ButtonBase element1 = (global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)target;
                    element1.Click += this.SignInButton_Click;
                }
                break;
            case 2:
                {
                    global::Windows.UI.Xaml.UIElement element2 = (global::Windows.UI.Xaml.UIElement)target;
                    element2.KeyDown += this.UserNameTextBox_KeyDown;
                }
                break;
            case 3:
                {
                    global::Windows.UI.Xaml.UIElement element3 = (global::Windows.UI.Xaml.UIElement)target;
                    element3.KeyDown += this.PasswordTextBox_KeyDown;
                }
                break;
            case 4:
                {
                    global::Windows.UI.Xaml.Controls.Primitives.ButtonBase element4 = (global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)target;
                    element4.Click += this.ForgotPasswordButton_Click;
                }
                break;
            case 5:
                {
                    global::Windows.UI.Xaml.Controls.Primitives.ButtonBase element5 = (global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)target;
                    element5.Click += this.WeiboSignInButton_Click;
                }
                break;
            }
            this._contentLoaded = true;
        }
    }
}

#pragma warning restore 1591
