using Fenvodex.Utils;
using System;
using System.IO;
using System.IO.Compression;
using Windows.Storage;

namespace Fenvodex.Utils
{
    class CompressionUtils
    {
        public async static void ExtractZipToFolder(Stream zipStream, StorageFolder destinationFolder)
        {
            using (var archive = new ZipArchive(zipStream, ZipArchiveMode.Read))
            {
                foreach (var file in archive.Entries)
                {
                    try
                    {
                        using (var s = file.Open())
                        {
                            var currentFolder = destinationFolder;
                            var folderNames = file.FullName.Split('/');
                            if (!HasValidEntrySegments(folderNames))
                            {
                                Logger.Warn("Skipping zip entry with invalid path {0}", file.FullName);
                                continue;
                            }
                            for (int i = 1; i < folderNames.Length - 1; i++)
                            {
                                currentFolder = await currentFolder.CreateFolderAsync(folderNames[i], CreationCollisionOption.OpenIfExists);
                            }

                            if (!string.IsNullOrEmpty(file.Name))
                            {
                                byte[] newFile = new byte[file.Length];
                                int offset = 0;
                                int read;
                                while (offset < newFile.Length && (read = s.Read(newFile, offset, newFile.Length - offset)) > 0)
                                {
                                    offset += read;
                                }
                                var storageFile = await currentFolder.CreateFileAsync(file.Name, CreationCollisionOption.ReplaceExisting);
                                using (var outputStream = await storageFile.OpenAsync(FileAccessMode.ReadWrite))
                                using (var stream = outputStream.AsStreamForWrite())
                                {
                                    stream.Write(newFile, 0, newFile.Length);
                                    stream.Flush();
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        Logger.Warn("Exception extracting file {0} from zip archive: {1}", file.Name, e);
                    }
                }
            }
        }

        private static bool HasValidEntrySegments(string[] segments)
        {
            for (int i = 1; i < segments.Length; i++)
            {
                var segment = segments[i];
                if (segment == "." || segment == ".." || segment.IndexOf('\\') >= 0)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
