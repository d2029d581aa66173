using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Fenvodex.Device;
using Fenvodex.Utils;
using Windows.ApplicationModel;
using Windows.Storage;
using Windows.System.Profile;
using Windows.UI.Xaml;

/// <summary>
/// The app's crash handler, in place of the HockeyApp SDK's (whose service is not rebuilt): unhandled exceptions (and
/// errors the app logs) are saved as crash reports in the app's local folder; on the next start they are handed back
/// to the app. Nothing is sent anywhere.
/// </summary>
public static class HockeyAppCrashHandler
{
    private const string kCrashReportsFolderName = "CrashReports";
    private const string kCrashReportExtension = ".log";

    /// <summary>
    /// Starts saving the app's unhandled exceptions, and returns the crash reports saved on the last run.
    /// </summary>
    public static async Task<List<string>> Initialize(Application app, string apiKey, bool askBeforeSending)
    {
        app.UnhandledException += App_UnhandledException;
        return await Task.Run(() => ReadAndDeleteCrashReports());
    }

    /// <summary>
    /// Saves a crash report for the exception, to be handed back and sent on the next start.
    /// </summary>
    /// <param name="message">What the app was doing.</param>
    /// <param name="exception">The exception.</param>
    /// <param name="stack">A stack trace from elsewhere (e.g. the JavaScript one of a web app error).</param>
    public static void SaveException(string message, Exception exception, string stack = null)
    {
        var report = new StringBuilder();
        report.AppendFormat("Package: {0}\n", Package.Current.Id.Name);
        report.AppendFormat("Version: {0}\n", DeviceInfo.AppVersion);
        report.AppendFormat("OS: {0} {1}\n", AnalyticsInfo.VersionInfo.DeviceFamily, AnalyticsInfo.VersionInfo.DeviceFamilyVersion);
        report.AppendFormat("Manufacturer: {0}\n", DeviceInfo.ManufacturerName);
        report.AppendFormat("Model: {0}\n", DeviceInfo.ModelName);
        report.AppendFormat("Date: {0:r}\n", DateTime.UtcNow);
        report.AppendFormat("CrashReporter Key: {0}\n", DeviceInfo.Udid);
        report.Append("\n");
        if (!string.IsNullOrEmpty(message))
        {
            report.AppendFormat("{0}\n", message);
        }
        report.AppendFormat("{0}\n", exception);
        if (!string.IsNullOrEmpty(stack))
        {
            report.AppendFormat("{0}\n", stack);
        }

        // Written synchronously: after an unhandled exception the app may be gone before an async write ends.
        var folder = Directory.CreateDirectory(Path.Combine(ApplicationData.Current.LocalFolder.Path, kCrashReportsFolderName));
        var fileName = string.Format("{0:D19}-{1:N}{2}", DateTime.UtcNow.Ticks, Guid.NewGuid(), kCrashReportExtension);
        File.WriteAllText(Path.Combine(folder.FullName, fileName), report.ToString());
    }

    private static void App_UnhandledException(object sender, Windows.UI.Xaml.UnhandledExceptionEventArgs e)
    {
        try
        {
            SaveException(string.Format("Unhandled exception: {0}", e.Message), e.Exception);
        }
        catch (Exception ex)
        {
            Logger.Warn("Failed saving crash report: {0}", ex);
        }
    }

    private static List<string> ReadAndDeleteCrashReports()
    {
        var crashReports = new List<string>();
        var folder = Path.Combine(ApplicationData.Current.LocalFolder.Path, kCrashReportsFolderName);
        if (Directory.Exists(folder))
        {
            foreach (var file in Directory.GetFiles(folder, "*" + kCrashReportExtension).OrderBy(f => f))
            {
                crashReports.Add(File.ReadAllText(file));
                File.Delete(file);
            }
        }
        return crashReports;
    }
}
