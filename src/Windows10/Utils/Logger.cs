/*
 * Collects formatted log lines in two places: a bounded in-memory list that can be read back as a
 * string or stream, and a pending list that a one-shot thread-pool timer writes to a per-session
 * file in the local AppLogs folder about five seconds after it is armed. Log is the single funnel
 * for the level shortcuts and MemoryUsage; it filters by CurrentLevel, builds the line and feeds
 * both lists. The pending list and the timer reference are touched only under diskBufferLock, so
 * Log arms a new timer only when none is recorded, and FlushToDisk re-arms it when lines arrive
 * during a write. Error and Critical calls also hand any Exception argument to the crash handler.
 */
using Fenvodex.Device;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Windows.Storage;
using Windows.Storage.Streams;
using Windows.System.Threading;

namespace Fenvodex.Utils
{
    public static class Logger
    {
        /// <summary>
        /// Cap on lines kept in the in-memory buffer; once Log pushes the count past it, the oldest
        /// lines are removed.
        /// </summary>
        public static int MaxLines { get; set; }
        /// <summary>
        /// Cap on characters per line, counted over the whole line including the timestamp, level
        /// and thread-id prefix.
        /// </summary>
        public static int MaxLogLine { get; set; }
        /// <summary>
        /// Minimum level recorded; Log drops calls whose level sorts below it in the Level enum.
        /// </summary>
        public static Level CurrentLevel { get; set; }

        static Logger()
        {
            MaxLines = 2000;
            MaxLogLine = 2000;
            CurrentLevel = Level.Debug;
            memoryBuffer = new List<string>();
            diskBuffer = new List<string>();
        }

        /// <summary>
        /// Order matters: Log compares levels numerically, so Debug is lowest and Critical highest.
        /// </summary>
        public enum Level
        {
            Debug,
            Info,
            Warn,
            Error,
            Critical
        }

        public static void Debug(params object[] arguments)
        {
            Log(Level.Debug, arguments);
        }

        public static void Info(params object[] arguments)
        {
            Log(Level.Info, arguments);
        }

        public static void Warn(params object[] arguments)
        {
            Log(Level.Warn, arguments);
        }

        public static void Error(params object[] arguments)
        {
            Log(Level.Error, arguments);
        }

        public static void Critical(params object[] arguments)
        {
            Log(Level.Critical, arguments);
        }

        private static volatile List<string> memoryBuffer;

        /// <summary>
        /// With two or more arguments and a first string containing "{0}", the first argument is a
        /// format string for the rest; otherwise all arguments are joined with ", ". Example: ("{0}
        /// took {1}", "load", 12) gives "load took 12", while ("a", 1) gives "a, 1". A single
        /// argument is converted with ToString.
        /// </summary>
        private static void Log(Level level, params object[] arguments)
        {
            // Example: with CurrentLevel set to Warn, Debug and Info calls return here, while
            // Warn, Error and Critical go on.
            if (CurrentLevel > level)
            {
                return;
            }

            StringBuilder builder = new StringBuilder();
            builder.Append(DateTime.Now.ToString("yyyy-MM-dd hh:m:ss"));
            builder.Append(" ");
            builder.Append(Enum.GetName(typeof(Level), level));
            builder.Append(" ");
            builder.Append(Environment.CurrentManagedThreadId);
            builder.Append(" ");

            StringBuilder formattedString = new StringBuilder();
            if (arguments.Length > 1)
            {
                if (arguments[0] is string && (arguments[0] as string ?? string.Empty).IndexOf("{0}") > -1)
                {
                    object[] formatArgument = new object[arguments.Length - 1];
                    Array.Copy(arguments, 1, formatArgument, 0, arguments.Length - 1);
                    formattedString.AppendFormat(arguments[0] as string, formatArgument);
                }
                else
                {
                    formattedString.Append(String.Join(", ", arguments));
                }
            }
            else
            {
                formattedString.Append(arguments[0].ToString());
            }

            builder.Append(formattedString);

            string logLine = builder.ToString();
            // Truncation happens after the prefix is added, so a limit of 2000 leaves fewer than
            // 2000 characters for the message itself.
            if (logLine.Length > MaxLogLine)
            {
                logLine = logLine.Substring(0, MaxLogLine);
            }

            try
            {
                memoryBuffer.Add(logLine);

                // Removes the oldest lines first, so the buffer holds the latest MaxLines entries.
                while (memoryBuffer.Count() > MaxLines)
                {
                    memoryBuffer.RemoveAt(0);
                }
            }
            catch (Exception)
            {
                // mute this exception otherwise it may crash somewhere unrelated due to the Logger being called in an esoteric way (i.e.
                // being called in another Exception's sneaky logging).
            }

            try
            {
                // Adding the line and arming the timer under the same lock that FlushToDisk uses
                // for its swap means a line is never added to a list that was already taken for
                // writing without a timer following it.
                lock (diskBufferLock)
                {
                    diskBuffer.Add(logLine);
                    StartDiskTimer();
                }
            }
            catch (Exception) { }

            // Only the first Exception among the arguments is reported, and the message is sent
            // with that exception's text removed so it does not appear twice.
            if (level >= Level.Error)
            {
                Exception ex = null;
                foreach (var arg in arguments)
                {
                    if (arg is Exception)
                    {
                        ex = arg as Exception;
                        break;
                    }
                }

                try
                {
                    if (ex != null)
                    {
                        HockeyAppCrashHandler.SaveException(formattedString.ToString().Replace(ex.ToString(), String.Empty), ex);
                    }
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Empties only the in-memory buffer; lines waiting for disk are still written.
        /// </summary>
        public static void Clear()
        {
            memoryBuffer.Clear();
        }

        public static void MemoryUsage(string msg)
        {
            // Calls Log directly with a format string, so the three values fill {0}, {1} and {2}.
            Logger.Log(Logger.Level.Debug, "{0} MemoryUsage: {1} {2}", msg, Windows.System.MemoryManager.AppMemoryUsageLevel,
                Windows.System.MemoryManager.AppMemoryUsage);
        }

        /////////////////////////////////////////////////////////////////


        private const string kDiskLogFolderName = "AppLogs";
        private const string kDiskLogFilenameFormat = "fenvodex-windows-{0}.log";
        private const int kDiskWriteTimerInterval = 5 * 1000; // once every 5 seconds
        private const int kDiskLogsToKeep = 5;

        private static volatile List<string> diskBuffer;
        private static object diskBufferLock = new Object();
        private static ThreadPoolTimer diskWriteTimer;
        private static StorageFile diskLogFile;

        /// <summary>
        /// Creates the AppLogs folder if it is absent and returns its .log files, newest first by
        /// creation date, including this session's file once it exists.
        /// </summary>
        public static async Task<List<StorageFile>> GetAllLogFiles()
        {
            var folder = await ApplicationData.Current.LocalFolder.CreateFolderAsync(kDiskLogFolderName, CreationCollisionOption.OpenIfExists);
            var files = await folder.GetFilesAsync();
            var result = files.Where((f) => { return f.Name.EndsWith(".log"); }).OrderByDescending((f) => { return f.DateCreated; }).ToList();

            return result;
        }

        /// <summary>
        /// Null until the first non-empty FlushToDisk has created this session's file.
        /// </summary>
        public static StorageFile GetLogAsFile()
        {
            return diskLogFile;
        }

        public static Stream GetLogAsStream()
        {
            return new MemoryStream(Encoding.UTF8.GetBytes(GetLogAsString()));
        }

        public static string GetLogAsString()
        {
            return GetLogAsString(Int32.MaxValue);
        }

        /// <summary>
        /// Returns the last maxLines lines of the memory buffer, each ending in a newline. Example:
        /// with 10 lines and maxLines 3 the loop starts at index 7; Int32.MaxValue makes Math.Max
        /// pick 0, which gives every line.
        /// </summary>
        public static string GetLogAsString(int maxLines)
        {
            StringBuilder builder = new StringBuilder();
            if (memoryBuffer != null)
            {
                for (int i = Math.Max(0, memoryBuffer.Count - maxLines); i < memoryBuffer.Count; i++)
                {
                    string memory = memoryBuffer[i];
                    builder.AppendLine(memory);
                }
            }
            return builder.ToString();
        }

        /// <summary>
        /// Takes the pending lines by swapping in a fresh list under the lock, so Log can keep
        /// adding lines while the file write runs outside the lock.
        /// </summary>
        public static async Task FlushToDisk()
        {
            try
            {
                List<string> bufferCopy = null;
                lock (diskBufferLock)
                {
                    bufferCopy = diskBuffer;
                    diskBuffer = new List<string>();
                }

                if (bufferCopy != null && bufferCopy.Count != 0)
                {
                    // retry loop because file may be locked for writing
                    for (int retry = 0; retry < 3; retry++)
                    {
                        // Up to three attempts, with a 300 ms pause after each failure; if all
                        // three fail, the swapped-out lines are not written.
                        try
                        {
                            // The file is created on the first non-empty flush, which also prunes
                            // old logs.
                            if (diskLogFile == null)
                            {
                                diskLogFile = await InitializeDiskLogFile();
                            }

                            await FileIO.AppendLinesAsync(diskLogFile, bufferCopy);

                            break;
                        }
                        catch (Exception)
                        {
                            // failed, wait a bit and retry
                        }

                        await Task.Delay(300);
                    }
                }
            }
            finally
            {
                // Clearing the timer reference lets the next Log call, or the check below, arm a
                // fresh timer; without this, StartDiskTimer would still see a timer and never
                // schedule another flush.
                lock (diskBufferLock)
                {
                    diskWriteTimer = null;

                    // if new logs were added in the meantime, restart the timer
                    if (diskBuffer.Count > 0)
                    {
                        StartDiskTimer();
                    }
                }
            }
        }

        /// <summary>
        /// Deletes all but the four newest .log files and then creates a new one, so with
        /// kDiskLogsToKeep at 5 the folder holds five logs including this session's. The name uses
        /// the UTC sortable time with colons turned into dashes, because colons are not allowed in
        /// file names.
        /// </summary>
        private static async Task<StorageFile> InitializeDiskLogFile()
        {
            StorageFolder folder = await ApplicationData.Current.LocalFolder.CreateFolderAsync(kDiskLogFolderName, CreationCollisionOption.OpenIfExists);

            // prune old logs
            var files = await folder.GetFilesAsync();
            var logFiles = files.Where((f) => { return f.Name.EndsWith(".log"); }).OrderByDescending((f) => { return f.DateCreated; }).ToList();
            for (int i = kDiskLogsToKeep - 1; i < logFiles.Count; i++)
            {
                await logFiles[i].DeleteAsync();
            }

            string filename = String.Format(kDiskLogFilenameFormat, DateTime.UtcNow.ToString("s").Replace(":", "-"));
            var result = await folder.CreateFileAsync(filename, CreationCollisionOption.ReplaceExisting);
            return result;
        }

        /// <summary>
        /// One-shot timer: it fires once after five seconds and calls FlushToDisk, whose finally
        /// block clears the reference. Both callers hold diskBufferLock, so two threads cannot both
        /// pass the null check.
        /// </summary>
        private static void StartDiskTimer()
        {
            if (diskWriteTimer == null)
            {
                diskWriteTimer = ThreadPoolTimer.CreateTimer(async (source) =>
                {
                    await FlushToDisk();
                }, TimeSpan.FromMilliseconds(kDiskWriteTimerInterval));
            }
        }
    }
}
