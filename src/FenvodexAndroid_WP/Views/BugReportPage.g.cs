#pragma warning disable 1591

namespace Fenvodex.Views
{
    partial class BugReportPage : global::Fenvodex.Common.BasePage, global::Windows.UI.Xaml.Markup.IComponentConnector
    {
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Style HeaderText;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Style ToastText;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.AppBarButton NextButton;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.AppBarButton SubmitButton;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.TextBox ReporterEmail;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.TextBox Summary;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.TextBox Description;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.ComboBox Reproducibility;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.Image ScreenshotImage;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.Grid LoadingPanel;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.ProgressRing LoadingSpinner;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.Grid MessageBox;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.TextBlock MessageText;

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private bool _contentLoaded;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        public void InitializeComponent()
        {
            if (_contentLoaded)
                return;

            _contentLoaded = true;
            global::Windows.UI.Xaml.Application.LoadComponent(this, new global::System.Uri("ms-appx:///FenvodexAndroid_WP/Views/BugReportPage.xaml"), global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);
 
            HeaderText = (global::Windows.UI.Xaml.Style)this.FindName("HeaderText");
            ToastText = (global::Windows.UI.Xaml.Style)this.FindName("ToastText");
            NextButton = (global::Windows.UI.Xaml.Controls.AppBarButton)this.FindName("NextButton");
            SubmitButton = (global::Windows.UI.Xaml.Controls.AppBarButton)this.FindName("SubmitButton");
            ReporterEmail = (global::Windows.UI.Xaml.Controls.TextBox)this.FindName("ReporterEmail");
            Summary = (global::Windows.UI.Xaml.Controls.TextBox)this.FindName("Summary");
            Description = (global::Windows.UI.Xaml.Controls.TextBox)this.FindName("Description");
            Reproducibility = (global::Windows.UI.Xaml.Controls.ComboBox)this.FindName("Reproducibility");
            ScreenshotImage = (global::Windows.UI.Xaml.Controls.Image)this.FindName("ScreenshotImage");
            LoadingPanel = (global::Windows.UI.Xaml.Controls.Grid)this.FindName("LoadingPanel");
            LoadingSpinner = (global::Windows.UI.Xaml.Controls.ProgressRing)this.FindName("LoadingSpinner");
            MessageBox = (global::Windows.UI.Xaml.Controls.Grid)this.FindName("MessageBox");
            MessageText = (global::Windows.UI.Xaml.Controls.TextBlock)this.FindName("MessageText");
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
                    global::Windows.UI.Xaml.Controls.Primitives.ButtonBase element2 = (global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)target;
                    element2.Click += this.SubmitButton_Click;
                }
                break;
            case 3:
                {
                    global::Windows.UI.Xaml.Controls.TextBox element3 = (global::Windows.UI.Xaml.Controls.TextBox)target;
                    element3.TextChanged += this.RequiredField_TextChanged;
                    global::Windows.UI.Xaml.UIElement element3_1 = (global::Windows.UI.Xaml.UIElement)target;
                    element3_1.GotFocus += this.Field_GotFocus;
                    element3_1.LostFocus += this.Field_ChangeFocus;
                }
                break;
            case 4:
                {
                    global::Windows.UI.Xaml.Controls.TextBox element4 = (global::Windows.UI.Xaml.Controls.TextBox)target;
                    element4.TextChanged += this.RequiredField_TextChanged;
                    global::Windows.UI.Xaml.UIElement element4_1 = (global::Windows.UI.Xaml.UIElement)target;
                    element4_1.GotFocus += this.Field_GotFocus;
                    element4_1.LostFocus += this.Field_ChangeFocus;
                }
                break;
            case 5:
                {
                    global::Windows.UI.Xaml.UIElement element5 = (global::Windows.UI.Xaml.UIElement)target;
                    element5.GotFocus += this.Field_GotFocus;
                    element5.LostFocus += this.Field_ChangeFocus;
                }
                break;
            }
            this._contentLoaded = true;
        }
    }
}

#pragma warning restore 1591
