using System.Runtime.CompilerServices;
using Fenvodex.Utils;

namespace Fenvodex.WindowsPhone.Tests
{
    /// <summary>
    /// ModuleInitializer runs before any test in this assembly, so no test can reach the Logger
    /// before it is muted.
    /// </summary>
    internal static class TestSetup
    {
        // Every Logger line starts the Logger's disk-write ThreadPoolTimer, a WinRT object that cannot be created
        // here; the failed activation leaves a WinRT module object whose finalizer then crashes the test host.
        // Nothing in the app logs at Critical, so this level keeps the Logger from writing at all.
        [ModuleInitializer]
        internal static void MuteLogger()
        {
            Logger.CurrentLevel = Logger.Level.Critical;
        }
    }
}
