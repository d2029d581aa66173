// Stand-in for Windows.UI.ViewManagement.StatusBar, the Windows Phone 8.1 status bar (a phone-only API that the
// Windows SDK projection does not carry). Only the members the app calls: GetForCurrentView() and HideAsync().
using System;
using System.Threading.Tasks;
using Windows.Foundation;

namespace Windows.UI.ViewManagement
{
    public sealed class StatusBar
    {
        private static readonly StatusBar _current = new StatusBar();

        private StatusBar()
        {
        }

        public static StatusBar GetForCurrentView()
        {
            return _current;
        }

        public IAsyncAction HideAsync()
        {
            return Task.CompletedTask.AsAsyncAction();
        }
    }
}
