using System;
using System.Diagnostics;
using System.IO;
using Environment = System.Environment;
using Ionic.Zip;

namespace appupdatercore.utility
{
    public class FileSystemHelper
    {
        public static void DeleteFolder(string path)
        {
            try
            {
                DirectoryInfo di = new DirectoryInfo(path);
                if (IsSymLink(di))
                {
                    di.Delete();
                    return;
                }

                FileInfo[] files = di.GetFiles();
                foreach (FileInfo fi in files)
                {
                    fi.IsReadOnly = false;
                    DeleteFile(fi.FullName);
                }

                DirectoryInfo[] dirs = di.GetDirectories();
                foreach (DirectoryInfo dir in dirs)
                {
                    DeleteFolder(dir.FullName);
                }

                Directory.Delete(path, true);
            }
            catch (Exception ex)
            {
                Logger.Instance.Error("Directory = " + path + "\r\n" + ex.Message + ex.StackTrace);
            }
        }

        public static void DeleteFile(string path)
        {
            try
            {
                var attributes = File.GetAttributes(path);
                if ((attributes & FileAttributes.ReparsePoint) == (FileAttributes.ReparsePoint))
                {
                    Logger.Instance.Error("Reparse Point Detected !!!! File = " + path);
                    attributes = attributes & ~FileAttributes.ReparsePoint;
                    File.SetAttributes(path, attributes);
                }
                File.Delete(path);
            }
            catch (Exception ex)
            {
                Logger.Instance.Error("File = " + path + "\r\n" + ex.Message + ex.StackTrace);
            }
        }


        public static ProcessStartInfo GetWindowsUpdateCommand()
        {
            string sys32Path = Environment.SystemDirectory + "\\wuauclt.exe";
            string fileName = "/ShowWindowsUpdate";
            FileVersionInfo version = FileVersionInfo.GetVersionInfo(sys32Path);
            if (version.FileMajorPart < 7)
            {
                sys32Path = Environment.SystemDirectory + "\\wupdmgr.exe";
                fileName = "";
            }

            return new ProcessStartInfo(sys32Path, fileName);
        }

        /// <summary>
        /// Checks whether the given file contains any path element that is a link to
        /// another directory or file. This check will walk up the given path check all
        /// directories.
        /// </summary>
        /// <param name="file">the file whose path should be checked</param>
        /// <returns>true if any of their path elements are a link</returns>
        public static bool DoesPathContainSymLink(FileInfo file)
        {
            // Note: this has to walk the file's path itself, as FileInfo's dir/directory
            //       fields will automatically resolve any links, making them useless.
            return DoesPathContainSymLink(file, null);
        }

        /// <summary>
        /// Checks whether the given file contains any path element that is a link to
        /// another directory or file. This check will walk up the given path check all
        /// directories until the given limiting directory is hit.
        /// </summary>
        /// <param name="file">the file whose path should be checked</param>
        /// <param name="until">stop checking at (and including) this directory</param>
        /// <returns>true if any of their path elements are a link</returns>
        public static bool DoesPathContainSymLink(FileInfo file, DirectoryInfo until)
        {
            if (IsSymLink(file))
            {
                return true;
            }
            return DoesPathContainSymLink(file.Directory, until);
        }

        /// <summary>
        /// Checks whether the given dir contains any path element that is a link to
        /// another directory or file. This check will walk up the given path check all
        /// directories.
        /// </summary>
        /// <param name="dir">the dir whose path should be checked</param>
        /// <returns>true if any of their path elements are a link</returns>
        public static bool DoesPathContainSymLink(DirectoryInfo dir)
        {
            return DoesPathContainSymLink(dir, null);
        }

        /// <summary>
        /// hecks whether the given dir contains any path element that is a link to
        /// another directory or file. This check will walk up the given path check all
        /// directories until the given limiting directory is hit.
        /// </summary>
        /// <param name="dir">the dir whose path should be checked</param>
        /// <param name="until">stop checking at (and including) this directory</param>
        /// <returns>true if any of their path elements are a link</returns>
        public static bool DoesPathContainSymLink(DirectoryInfo dir, DirectoryInfo until)
        {
            for (; dir != null; dir = dir.Parent)
            {
                if (until != null && until.FullName.ToLowerInvariant() == dir.FullName.ToLowerInvariant())
                {
                    break;
                }
                if (IsSymLink(dir))
                {
                    return true;
                }
            }
            return false;
        }

        public static bool IsSymLink(FileInfo file)
        {
            return (file.Attributes & FileAttributes.ReparsePoint) == FileAttributes.ReparsePoint;
        }

        public static bool IsSymLink(DirectoryInfo dir)
        {
            return (dir.Attributes & FileAttributes.ReparsePoint) == FileAttributes.ReparsePoint;
        }

        public static bool Unzip(string zipFilename, string unzipFolder)
        {
            try
            {
                using (ZipFile zip = ZipFile.Read(zipFilename))
                {
                    zip.ExtractAll(unzipFolder, ExtractExistingFileAction.OverwriteSilently);
                }
                return true;
            }
            catch (Exception e)
            {
                Logger.Instance.Info("Unzip failure zip=" + zipFilename + ", unzip=" + unzipFolder + ", " + e.Message + e.StackTrace);
            }
            return false;
        }
    }
}
