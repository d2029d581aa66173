using Fenvodex.Common;
using Fenvodex.Device;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Windows.ApplicationModel;
using Windows.ApplicationModel.Resources;
using Windows.Storage;

namespace Fenvodex.Utils
{
    class FileUtils
    {
        /// <summary>
        /// First segment of every cached read and write path; since the field is public and
        /// mutable, changing it moves where all of those methods look.
        /// </summary>
        public static string StaticCacheDirectory = "StaticCache";

        /// <summary>
        /// Process the given string into a file name where illegal characters are replaced.
        /// </summary>
        /// <param name="stripIllegalChars">Whether to strip illegal chars out of the file parts.</param>
        /// <param name="query">An optional query string for ms-appdata:// uri.</param>
        public static Uri BuildLocalFileUri(bool stripIllegalChars, string query, params string[] filePathSegments)
        {
            // The leading "local" segment yields a /local/... path, which
            // CreateOrGetLocalStorageFile skips and maps to ApplicationData.Current.LocalFolder.
            var builder = new StringBuilder("local");
            for (int i = 0; i < filePathSegments.Length; i++)
            {
                string segment = filePathSegments[i];

                // Normalizes separators, e.g. "feeds\\home//a.json" becomes "feeds/home/a.json".
                segment = segment.Replace('\\', '/').Replace("//", "/");
                // Trimming both ends keeps Split from producing empty first or last parts, so
                // "/StaticCache/" becomes the single part "StaticCache".
                string trimmedStart = segment.TrimStart('/');
                segment = trimmedStart.TrimEnd('/');

                // Each part is stripped separately because '/' and '\\' are themselves invalid
                // file name characters, so stripping the whole segment would erase its separators.
                string[] parts = segment.Split('/');
                foreach (string part in parts)
                {
                    builder.AppendFormat("/{0}", stripIllegalChars ? StripIllegalChars(part) : part);
                }
            }

            // The query is appended as given, with no separator added, so the caller supplies any
            // leading '?'.
            if (!string.IsNullOrEmpty(query))
            {
                builder.Append(query);
            }

            return new Uri(new Uri("ms-appdata:///"), builder.ToString());
        }

        /// <summary>
        /// Creates every missing folder with folderCollisionOptions and the final file with
        /// fileCollisionOption; any failure yields null, which callers must check.
        /// </summary>
        public static async Task<StorageFile> CreateLocalStorageFile(Uri localUri, CreationCollisionOption fileCollisionOption, CreationCollisionOption folderCollisionOptions)
        {
            try
            {
                return await CreateOrGetLocalStorageFile(localUri, true, fileCollisionOption, folderCollisionOptions);
            }
            catch
            {
            }

            return null;
        }

        /// <summary>
        /// Walks the URI path from LocalFolder, treating every segment but the last as a folder and
        /// the last as the file, and returns null as soon as any step fails.
        /// </summary>
        private static async Task<StorageFile> CreateOrGetLocalStorageFile(Uri localUri, bool isCreate, CreationCollisionOption fileCollisionOption, CreationCollisionOption folderCollisionOptions)
        {
            string[] dirParts = localUri.AbsolutePath.TrimStart('/').Split('/');

            IStorageFolder curDir = ApplicationData.Current.LocalFolder;
            for (int i = 0; i < dirParts.Length; ++i)
            {
                string dirPart = dirParts[i];

                try
                {
                    // swallow the first part, which is just 'local'
                    if (i == 0 && string.Equals(dirPart, "local"))
                    {
                        continue;
                    }

                    // A single segment other than "local" is treated directly as a file in
                    // LocalFolder.
                    if (i == dirParts.Length - 1)
                    {
                        // this is the file
                        if (isCreate)
                        {
                            return await curDir.CreateFileAsync(dirPart, fileCollisionOption);
                        }
                        else
                        {
                            return await curDir.GetFileAsync(dirPart);
                        }
                    }
                    else
                    {
                        // this is a folder
                        if (isCreate)
                        {
                            curDir = await curDir.CreateFolderAsync(dirPart, folderCollisionOptions);
                        }
                        else
                        {
                            curDir = await curDir.GetFolderAsync(dirPart);
                        }
                    }
                }
                catch (Exception)
                {
                    // A missing folder or file, or a failed create, ends the walk here, so the
                    // callers' own catch blocks are seldom reached.
                    return null;
                }
            }

            // Reached only when the path is just "local", because that lone segment is skipped and
            // no file segment follows.
            return null;
        }

        /// <summary>
        /// Holds one lock per full file path for the life of the process, so separate StorageFile
        /// objects for the same path share a lock; entries are never removed.
        /// </summary>
        private static Dictionary<string, AsyncLock> _fileLocks = new Dictionary<string, AsyncLock>();
        private static AsyncLock GetFileLock(StorageFile file)
        {
            // The lock is created lazily on the first write to a given path.
            if (!_fileLocks.ContainsKey(file.Path))
            {
                _fileLocks[file.Path] = new AsyncLock();
            }
            return _fileLocks[file.Path];
        }

        public static string GetWindowsLocalizedDirectory()
        {
            // return the current resource language, e.g. "es-ES"
            var resourceLoader = new ResourceLoader();
            // Reads the string named ResourcesDirectory from the default resource map, so the
            // folder name follows whichever language resources resolve.
            string result = resourceLoader.GetString("ResourcesDirectory");
            if (string.IsNullOrEmpty(result))
            {
                result = DeviceInfo.Language;        // fall back to device locale if the resource file doesn't specify
            }
            return result;
        }

        /// <summary>
        /// Opens without creating anything; the two collision options are ignored when isCreate is
        /// false. Returns null when any folder or the file is missing.
        /// </summary>
        public static async Task<StorageFile> GetLocalStorageFile(Uri localUri)
        {
            try
            {
                // use try/catch for file not found
                return (await CreateOrGetLocalStorageFile(localUri, false, CreationCollisionOption.OpenIfExists, CreationCollisionOption.OpenIfExists));
            }
            catch
            {
            }

            return null;
        }

        public static async Task<T> ReadCachedStaticJsonFile<T>(string path)
        {
            try
            {
                if (string.IsNullOrEmpty(path))
                {
                    return default(T);
                }

                // Stripping is on here and in both write methods, so a path with illegal
                // characters maps to the same stripped name when it is written and when it is
                // read.
                Uri uri = BuildLocalFileUri(true, string.Empty, StaticCacheDirectory, GetWindowsLocalizedDirectory(), path);

                StorageFile file = await GetLocalStorageFile(uri);
                return await ReadJsonFile<T>(file);
            }
            catch (Exception e)
            {
                Logger.Debug("Exception opening file {0}: {1}", path, e);
            }

            return default(T);
        }

        /// <summary>
        /// Reads a JSON file from storage.
        /// </summary>
        public static async Task<T> ReadJsonFile<T>(StorageFile file)
        {
            try
            {
                // A null file, e.g. a cache miss from GetLocalStorageFile, falls through to
                // default(T).
                if (file != null)
                {
                    string jsonText = await FileIO.ReadTextAsync(file);

                    return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(jsonText);
                }
            }
            catch (Exception e)
            {
                Logger.Debug("Exception reading/parsing file {0}: {1}", file.Path, e);
            }

            return default(T);
        }

        /// <summary>
        /// Reads from the same location as ReadCachedStaticJsonFile, so model files and cached
        /// static files share one namespace.
        /// </summary>
        public static async Task<T> ReadModelFile<T>(string path)
        {
            Logger.Debug("FuleUtils.ReadModelFile {0}", path);

            if (string.IsNullOrEmpty(path))
            {
                return default(T);
            }

            Uri uri = BuildLocalFileUri(true, string.Empty, StaticCacheDirectory, GetWindowsLocalizedDirectory(), path);
            // The lookup runs outside the try block, but GetLocalStorageFile catches its own
            // failures and returns null.
            StorageFile file = await GetLocalStorageFile(uri);

            try
            {
                string jsonText = null;
                if (null != file)
                {
                    jsonText = await FileIO.ReadTextAsync(file);
                }

                // jsonText stays null only when the file was not found, which gives default(T).
                if (null != jsonText)
                {
                    T obj = Newtonsoft.Json.JsonConvert.DeserializeObject<T>(jsonText);
                    return obj;
                }
            }
            catch (Exception e)
            {
                Logger.Debug("Exception reading model from parsing file {0}: {1}", file.Path, e);
            }

            return default(T);
        }

        /// <summary>
        /// Reads and returns the text from the specified file
        /// </summary>
        public static async Task<string> ReadTextFile(Uri uri)
        {
            try
            {
                // A null uri skips the lookup and returns null without logging.
                if (uri != null)
                {
                    StorageFile file = await GetLocalStorageFile(uri);
                    if (file != null)
                    {
                        string jsonText = await FileIO.ReadTextAsync(file);
                        return jsonText;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Debug("Exception reading text from file {0}: {1}", uri.AbsolutePath, e);
            }

            return null;
        }

        /// <summary>
        /// Attempts to read a JSON file out of the package install for the Windows store app.
        /// </summary>
        public static async Task<T> ReadPackageJsonFile<T>(string path)
        {
            try
            {
                // GetItemAsync throws when nothing exists at the path, so a missing item is logged
                // through the catch block and gives default(T).
                var item = await Package.Current.InstalledLocation.GetItemAsync(path);
                // A folder at the path also gives default(T).
                if (item != null && item.IsOfType(StorageItemTypes.File))
                {
                    return await ReadJsonFile<T>(item as StorageFile);
                }
            }
            catch (Exception e)
            {
                Logger.Debug("Exception reading package json file {0}: {1}", path, e);
            }

            return default(T);
        }

        public static async Task<T> ReadPackageStaticJsonFile<T>(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return default(T);
            }

            // Attempt to replace the directory separator with the proper representation on the
            // platform. This might need to be a more robust method in the future.
            path = path.Replace("/", "\\");

            // Locates the path for the platform with the DeviceInfo.Language version.
            // For example, en-US first, then en, then the resource language, then zh-Hans.
            string[] pathsToTry = new string[]
            {
                string.Format("Strings\\{0}\\{1}", DeviceInfo.Language, path), 
                string.Format("Strings\\{0}\\{1}", DeviceInfo.Language.Split('-')[0], path), 
                string.Format("Strings\\{0}\\{1}", FileUtils.GetWindowsLocalizedDirectory(), path), 
                string.Format("Strings\\zh-Hans\\{0}", path), 
            };

            // The candidates are tried in order and the first non-null result wins. For
            // DeviceInfo.Language "en-US" and path "a/b.json" the order is Strings\en-US\a\b.json,
            // Strings\en\a\b.json, Strings\<ResourcesDirectory>\a\b.json, then
            // Strings\zh-Hans\a\b.json. A language without a hyphen makes the first two candidates
            // the same.
            foreach (string tryPath in pathsToTry)
            {
                T location = await FileUtils.ReadPackageJsonFile<T>(tryPath);
                if (location != null)
                {
                    return location;
                }
            }

            return default(T);
        }

        public static async Task WriteCachedStaticJsonFile<T>(string path, T contents)
        {
            if (string.IsNullOrEmpty(path))
            {
                return;
            }
            Uri uri = BuildLocalFileUri(true, string.Empty, StaticCacheDirectory, GetWindowsLocalizedDirectory(), path);

            // ReplaceExisting replaces any earlier file while existing folders are reused. If
            // creation fails, file is null and WriteJsonFile writes nothing, so the call ends
            // without an error.
            StorageFile file = await FileUtils.CreateLocalStorageFile(uri, CreationCollisionOption.ReplaceExisting, CreationCollisionOption.OpenIfExists);
            await WriteJsonFile(file, contents);
        }

        public static async Task WriteJsonFile<T>(StorageFile file, T contents)
        {
            try
            {
                if (file != null)
                {
                    // The per-path lock is held across serialization and the write, so two writes
                    // to the same file cannot overlap. Readers do not take this lock.
                    using (await GetFileLock(file).LockAsync())
                    {
                        await FileIO.WriteTextAsync(file, Newtonsoft.Json.JsonConvert.SerializeObject(contents));
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Debug("Exception writing file {0}: {1}", file.Path, e);
            }
        }

        /// <summary>
        /// Writes to the same location as WriteCachedStaticJsonFile. Unlike it, this method takes
        /// an untyped object and performs the locked write itself.
        /// </summary>
        public static async Task WriteModelFile(string path, object model)
        {
            Logger.Debug("FileUtils.WriteModelFile {0}", path);

            if (string.IsNullOrEmpty(path))
            {
                return;
            }
            Uri uri = BuildLocalFileUri(true, string.Empty, StaticCacheDirectory, GetWindowsLocalizedDirectory(), path);

            // A null file here means the folders or the file could not be created, and the method
            // then returns without writing.
            StorageFile file = await FileUtils.CreateLocalStorageFile(uri, CreationCollisionOption.ReplaceExisting, CreationCollisionOption.OpenIfExists);

            try
            {
                if (file != null)
                {
                    using (await GetFileLock(file).LockAsync())
                    {
                        string jsonText = Newtonsoft.Json.JsonConvert.SerializeObject(model);
                        await FileIO.WriteTextAsync(file, jsonText);
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Debug("Exception writing model to file {0}: {1}", file.Path, e);
            }
        }

        public static string StripIllegalChars(string dirOrFile)
        {
            // Both character sets are combined; characters that appear in both are harmless inside
            // a character class.
            string allInvalidChars = new string(Path.GetInvalidFileNameChars()) + new string(Path.GetInvalidPathChars());

            // One class holds every invalid character, so a single Replace removes them all. For
            // example, "a:b?.json" becomes "ab.json". Because nothing is substituted, "a|b" and
            // "ab" map to the same name.
            Regex containsABadCharacter = new Regex(string.Format("[{0}]", Regex.Escape(allInvalidChars)));

            return containsABadCharacter.Replace(dirOrFile, string.Empty);
        }
    }
}
