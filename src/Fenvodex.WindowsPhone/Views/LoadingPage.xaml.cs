using Fenvodex.Common;

namespace Fenvodex.Views
{
    /// <summary>
    /// The page shown while the app runs its start-up tasks (app config, static files, user).
    /// </summary>
    public sealed partial class LoadingPage : BasePage
    {
        public LoadingPage()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The loading page is shown only while the app is still loading.
        /// </summary>
        public override bool IsLoading()
        {
            return true;
        }
    }
}
