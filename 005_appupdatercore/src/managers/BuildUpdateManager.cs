/*
 * Does the file and record work of the update pipeline. It finds each selected build's update URL
 * in a signed master record, loads and matches that build's signed update record, cleans old
 * downloads, archives packages and launches installers. The record methods return null on success
 * and an ApplicationWorkerResult with an exit code and localized message on failure. Packages live
 * under the folder from GetRootDownloadFolder, named by the update record's PatchFilename.
 * LaunchInstallation validates a package against its record, unzips it when needed, optionally
 * checks its certificate, runs it, and deletes it after a waited, successful install.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Xml;
using appupdatercore.applicationworkers;
using appupdatercore.controllers;
using appupdatercore.models;
using appupdaterrules;
using appupdatercore.utility;
using System.Security.Cryptography.X509Certificates;
using appupdatercommon.utilities;

namespace appupdatercore.managers
{
    internal class BuildUpdateManager
    {
        /// <summary>
        /// The private constructor blocks instantiation, since every member here is static.
        /// </summary>
        private BuildUpdateManager()
        {
        }

        /// <summary>
        /// The path ends in a backslash, so callers append PatchFilename directly to it.
        /// </summary>
        public static string GetRootDownloadFolder()
        {
            return String.Format(@"{0}\MelvaTo\Update\Binaries\", Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));
        }

        /// <summary>
        /// Fills UpdateUrl for every build selected for install by looking up its ID in the master
        /// record, falling back to the ID hint when there is no exact match. A build matching
        /// neither gets a null UpdateUrl. Returns null once the record is read, even if some builds
        /// got no URL.
        /// </summary>
        public static ApplicationWorkerResult DownloadAndAttachBuildUpdateUrls()
        {
            var url = P5IManager.Instance.Value("url.master.record");
            Logger.Instance.Info("Master URL: " + url);
            var xml = ApplicationController.DownloadText(url);
            // An empty or failed download is reported as a connectivity problem, not as a bad
            // record.
            if (String.IsNullOrEmpty(xml))
            {
                return new ApplicationWorkerResult(MeldanixExitCode.InvalidMasterRecordFormat, P5PManager.Instance.Value("internet.connectivity.issues"));
            }

            if(!ApplicationController.ValidateSignature(xml, "MasterUpdateRecord"))
            {
                Logger.Instance.Error("BuildUpdateManager.DownloadAndAttachBuildUpdateUrls failed on MasterUpdateRecord signature, xml = " + xml);
                return new ApplicationWorkerResult(MeldanixExitCode.InvalidMasterSignature, P5PManager.Instance.Value("no.update.found"));
            }

            try
            {
                var doc = new XmlDocument { XmlResolver = null };
                doc.LoadXml(xml);
                var namespaces = XmlUtility.CreateXmlNamespaceManager(doc);

                // loop and attach update url for supplied builds for install - otherwise enumeration crash due to modifying same collection
                foreach (var build in ApplicationController.Instance.ExecutionRequest.Builds)
                {
                    // Unselected builds keep whatever UpdateUrl they already had.
                    if (!build.SelectedForInstall)
                    {
                        continue;
                    }

                    build.UpdateUrl = FindBuildUpdateUrl(doc, build.ID, namespaces);
                    if (build.UpdateUrl == null)
                    {
                        // Sometimes we add extra build data for testing purposes, and those builds may no longer exist online.
                        // The server can try to match 11260FA against an online build ID of 11260, similar to what's done here.
                        // Keep in mind the above code must be scanning for an exact match first.
                        build.UpdateUrl = FindBuildUpdateUrl(doc, build.ExtractHintFromID(), namespaces);
                    }
                }
            }
            catch (System.Exception ex)
            {
                // URLs assigned before the exception stay on their builds.
                Logger.Instance.Error("BuildUpdateManager.DownloadAndAttachBuildUpdateUrls failed on MasterUpdateRecord xml parsing: " + ex.Message + ", xml = " + xml);
                return new ApplicationWorkerResult(MeldanixExitCode.InvalidMasterRecordFormat, P5PManager.Instance.Value("error.parsing.xml"));
            }

            return null;
        }

        /// <summary>
        /// Scans Record nodes in document order and returns the Url text of the first one whose
        /// BuildID equals find exactly, using ordinal, case-sensitive string equality. Returns null
        /// when no record matches.
        /// </summary>
        private static string FindBuildUpdateUrl(XmlDocument xml, string find, XmlNamespaceManager ns)
        {
            var nodes = xml.SelectNodes("/MasterUpdateRecord/RecordList/Record", ns);
            foreach (XmlNode node in nodes)
            {
                var bid = XmlUtility.GetXmlChildNodeText(node, "BuildID", ns);
                if (bid != null && bid == find)
                {
                    return XmlUtility.GetXmlChildNodeText(node, "Url", ns);
                }
            }

            return null;
        }

        /// <summary>
        /// Downloads the build's update record from its UpdateUrl and checks its signature. It then
        /// attaches the first Application_Data entry matching the build, the current OS string and
        /// the controller's language, after logging any sizing errors in that entry. Returns null
        /// on a match, otherwise a result saying why it failed.
        /// </summary>
        public static ApplicationWorkerResult LoadBuildUpdateRecord(BuildIdentifier build)
        {
            var os = appupdatercore.utility.OperatingSystem.GetCurrentOperatingSystem();
            // The OS key joins platform, major version and architecture with single spaces; for
            // example "Windows", 10 and "x64" give "Windows 10 x64".
            var osMatch = os.Platform + " " + os.MajorVersion + " " + os.Architecture;
            var language = ApplicationController.Instance.GetLanguage(false);
            Logger.Instance.Info("Build(" + build.ID + ") update url: " + build.UpdateUrl);

            var xml = ApplicationController.DownloadText(build.UpdateUrl);
            if(String.IsNullOrEmpty(xml))
            {
                Logger.Instance.Error("Lost connectivity: " + build.UpdateUrl);
                return new ApplicationWorkerResult(MeldanixExitCode.DownloadException, P5PManager.Instance.Value("Lost.Connectivity"));
            }

            if (!ApplicationController.ValidateSignature(xml, "Application_Update"))
            {
                Logger.Instance.Error("BuildUpdateManager.LoadBuildUpdateRecord failed on Application_Update signature, xml = " + xml);
                return new ApplicationWorkerResult(MeldanixExitCode.InvalidApplicationSpecificSignature, P5PManager.Instance.Value("update.sha.error"));
            }

            // Unlike the master record, parsing here is not wrapped in a try, so malformed XML
            // throws out to the caller.
            var doc = new XmlDocument { XmlResolver = null };
            doc.LoadXml(xml);
            var namespaces = XmlUtility.CreateXmlNamespaceManager(doc);
            var nodes = doc.SelectNodes("/Application_Update/Applications/Application_Data", namespaces);
            foreach (XmlNode node in nodes)
            {
                var record = BuildUpdateRecord.CreateFromXml(node, namespaces);
                if (record.Match(build, osMatch, language))
                {
                    record.CheckAndLogSizingErrors();
                    build.UpdateRecord = record;
                    return null;
                }
            }

            Logger.Instance.Error("BuildUpdateManager.LoadBuildUpdateRecord failed to match OS, xml = " + xml);
            return new ApplicationWorkerResult(MeldanixExitCode.UpdateNotFound, P5PManager.Instance.Value("no.update.found"));
        }

        /// <summary>
        /// Deletes leftovers older than the configured number of days from the download, unpacking,
        /// billboard and log folders. Any exception, including a non-numeric days setting, is
        /// logged and stops the remaining cleanup.
        /// </summary>
        public static void CleanOrphanedDownloads()
        {
            try
            {
                // Convert.ToInt32 turns a null setting into 0, which makes every item created
                // before now old enough to delete, except folders belonging to the current
                // request.
                var days = Convert.ToInt32(P5IManager.Instance.Value("days.delete.orphan.downloads"));
                Logger.Instance.Info("CleanOrphanedDownloads older than " + days + " days");

                // clean the downloading folder
                CleanOrphanedFiles(GetRootDownloadFolder(), days);
                CleanOrphanedFolders(GetRootDownloadFolder(), days);

                // clean the unpacking folder
                CleanOrphanedFolders(BuildUpdateRule.DownloadRootFolder, days);

                // clean the billboard folder
                CleanOrphanedFolders(Billboard.DownloadRootFolder, days);

                // clean the logs folder
                CleanOrphanedFiles(Logger.LogFolder, days);
            }
            catch (Exception ex)
            {
                Logger.Instance.Error("Failed to CleanOrphanedDownloads: " + ex.Message + ex.StackTrace);
            }
        }

        private static void CleanOrphanedFolders(string path, int daysToMaintainOrphans)
        {
            // Deletes immediate subfolders of path that are past the limit; files directly in path
            // are left alone.
            var folder = new DirectoryInfo(path);
            if (!folder.Exists)
            {
                return;
            }

            var subFolders = folder.GetDirectories();
            var currentDate = DateTime.UtcNow;

            foreach (var subFolder in subFolders)
            {
                // A subfolder named like a patch in the current request, without its extension, is
                // kept at any age; LaunchInstallation unzips .zip packages into folders with that
                // name.
                if (ApplicationController.Instance.ExecutionRequest.ContainsBuildUpdateWithPatchFilenameWithoutExtension(subFolder.Name))
                {
                    continue;
                }

                // Items still inside the window are kept. With 7 days, a folder created 3 days ago
                // has a cutoff 4 days ahead and stays, while one created 10 days ago is deleted.
                if (subFolder.CreationTimeUtc.AddDays(daysToMaintainOrphans) >= currentDate)
                {
                    continue;
                }

                Logger.Instance.Info("Deleting orphaned folder: " + folder + @"\" + subFolder.Name);
                FileSystemHelper.DeleteFolder(folder + @"\" + subFolder.Name);
            }
        }

        private static void CleanOrphanedFiles(string path, int daysToMaintainOrphans)
        {
            // Only files directly in path are checked; subfolders are not recursed into.
            var folder = new DirectoryInfo(path);
            if (!folder.Exists)
            {
                return;
            }

            var orphans = folder.GetFiles();
            var currentDate = DateTime.UtcNow;

            foreach (var orphan in orphans)
            {
                // Uses the same window test as CleanOrphanedFolders, but with no exemption for
                // current patches.
                if (orphan.CreationTimeUtc.AddDays(daysToMaintainOrphans) >= currentDate)
                {
                    continue;
                }

                Logger.Instance.Info("Deleting orphaned file: " + folder + @"\" + orphan.Name);
                FileSystemHelper.DeleteFile(folder + @"\" + orphan.Name);
            }
        }

        public static void ArchivePatch(BuildIdentifier build)
        {
            // Copies the downloaded package into an Archive folder under application data.
            // File.Copy does not overwrite here, so a copy failure, including a same-named file
            // already in the archive, is logged and not rethrown.
            var patch = new FileInfo(GetRootDownloadFolder() + build.UpdateRecord.PatchFilename);
            var archive = String.Format(@"{0}\MelvaTo\Update\Archive\", Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));
            Directory.CreateDirectory(archive);

            try
            {
                Logger.Instance.Info("Archiving paths: " + patch.FullName + " to " + archive + patch.Name);
                File.Copy(patch.FullName, archive + patch.Name);
            }
            catch (Exception ex)
            {
                Logger.Instance.Error("Archive failed: " + ex.Message);
            }
        }

        /// <summary>
        /// Returns false when validation, unzipping, the certificate check or the launch fails, or
        /// when a waited installer exits with a code other than 0 or with none readable. With
        /// waitForExit false, a started process counts as success. The sleep, in milliseconds, runs
        /// only after success. The patch is deleted only after a successful waited install, because
        /// an unwaited installer may still be running.
        /// </summary>
        public static bool LaunchInstallation(BuildIdentifier build, bool waitForExit, int sleep)
        {
            var success = true;
            Logger.Instance.Debug(string.Format("LaunchInstallation build({0}), waitForExit({1}), sleep({2})", build.ID, waitForExit.ToString(), sleep));
            var patch = new FileInfo(GetRootDownloadFolder() + build.UpdateRecord.PatchFilename);

            /*------------------
            Read patch file - we maintain a read-only lock on it while we are potentially installing!!!!
            ------------------*/
            Process process = null;

            using (var patchStream = new FileStream(
                patch.FullName,
                FileMode.Open,
                FileAccess.Read,
                FileShare.Read))
            {
                if (!ChunkedFileDownloader.Validate(build, patchStream, patch.FullName))
                {
                    Logger.Instance.Error("The patch failed to validate, refusing to install: " + patch.FullName);
                    return false;
                }

                FileStream unzippedPatchFileStream = null;

                try
                {
                    var installer = patch;

                    // A .zip package is unzipped into a same-named folder beside it and must
                    // contain an .exe with the same base name; for example Patch.zip unpacks to
                    // Patch\ and must yield Patch\Patch.exe. The extension check ignores case.
                    if (patch.Extension.ToLowerInvariant() == ".zip")
                    {
                        Logger.Instance.Info("Detected that patch is a zip, so unzipping it: " + patch.FullName);
                        var unzippedFolder = patch.DirectoryName + @"\" + System.IO.Path.GetFileNameWithoutExtension(patch.Name);

                        if (!System.IO.Directory.Exists(unzippedFolder))
                        {
                            System.IO.Directory.CreateDirectory(unzippedFolder);
                        }

                        if (FileSystemHelper.Unzip(patch.FullName, unzippedFolder))
                        {
                            installer = new FileInfo(unzippedFolder + @"\" + System.IO.Path.GetFileNameWithoutExtension(patch.Name) + ".exe");
                            if (!System.IO.File.Exists(installer.FullName))
                            {
                                Logger.Instance.Error("Patch was unzipped on patch file is not valid: " + installer.FullName);
                                return false;
                            }

                            // The extracted installer is also opened read-shared and held until
                            // the finally block, like the package itself.
                            unzippedPatchFileStream = new FileStream(
                                installer.FullName,
                                FileMode.Open,
                                FileAccess.Read,
                                FileShare.Read);
                        }
                        else
                        {
                            Logger.Instance.Error("Patch detected as zip, but failed to unzip: " + patch.FullName);
                            return false;
                        }
                    }

                    // The certificate is read from the file that will actually run, which is the
                    // extracted .exe for a zip package. Both its chain verification and its
                    // presence in a named LocalMachine store must pass.
                    if (ApplicationController.Instance.ExecutionRequest.RequirePatchCertificateCheck)
                    {
                        var certificate = ContentValidationUtility.LoadCertificateFromSignedFile(installer.FullName);
                        if (!certificate.Verify())
                        {
                            Logger.Instance.Error("Certificate on patch file is not valid: " + installer.FullName);
                            return false;
                        }

                        if (!ContentValidationUtility.FindCertificateInStore("PelviMex, Inc.", StoreLocation.LocalMachine, certificate))
                        {
                            Logger.Instance.Error("Certificate on patch file is not found in the " + StoreLocation.LocalMachine + "(PelviMex, Inc.) cert store: " + installer.FullName);
                            return false;
                        }
                    }

                    // With UseShellExecute false the file is started directly as a process rather
                    // than through the shell.
                    var startInfo = new ProcessStartInfo(installer.FullName)
                    {
                        UseShellExecute = false,
                    };

                    process = new Process { StartInfo = startInfo, EnableRaisingEvents = true };

                    try
                    {
                        Logger.Instance.Info("Installing: " + installer.FullName + ", bid = " + build.ID);
                        if (!process.Start())
                        {
                            Logger.Instance.Error("Installer did not start.");
                            success = false;
                        }
                        else if (waitForExit)
                        {
                            Logger.Instance.Debug("Installer has been launched (pid=" + process.Id + "), waiting for it to complete...");

                            process.WaitForExit();

                            // A null exit code counts as failure in the check below.
                            int? exitCode = null;
                            try
                            {
                                exitCode = process.ExitCode;
                            }
                            catch
                            {
                                // Doesn't exist for excluded installers as process exited before we were able to get the exit code
                            }

                            Logger.Instance.Error("Launching the installer has returned the error code: " + (exitCode.HasValue ? exitCode.ToString() : "<null>"));
                            if (exitCode != 0 || !exitCode.HasValue)
                            {
                                success = false;
                            }
                        }
                        else
                        {
                            Logger.Instance.Debug("Installer has been launched, not waiting for it to complete.");
                        }
                    }
                    catch (System.Exception ex)
                    {
                        Logger.Instance.Error("Launching the installer has thrown an exeception: " + ex.Message + ex.StackTrace);
                        success = false;
                    }
                }
                finally
                {
                    if (unzippedPatchFileStream != null)
                    {
                        unzippedPatchFileStream.Dispose();
                    }

                    // Disposing the Process releases its handle; it does not stop an installer
                    // that is still running.
                    if (process != null)
                    {
                        process.Dispose();
                    }
                }
            }

            if (success)
            {
                if (sleep > 0)
                {
                    System.Threading.Thread.Sleep(sleep);
                }

                if (waitForExit)
                {
                    Logger.Instance.Info("Delete install patch: " + patch.FullName);
                    FileSystemHelper.DeleteFile(patch.FullName);
                }
            }

            return success;
        }
    }
}
