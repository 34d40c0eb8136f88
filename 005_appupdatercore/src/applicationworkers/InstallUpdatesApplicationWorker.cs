/*
 * Launches the installer of every selected build whose package is ready. It then stores whether
 * all launches succeeded on the application controller and asks it to run again if they did not.
 * With the request's Terminate flag set, the install is launched without waiting and the
 * controller is asked to exit, passing true when the launch failed.
 */
using System.ComponentModel;
using appupdatercore.controllers;
using appupdatercore.managers;

namespace appupdatercore.applicationworkers
{
    internal class InstallUpdatesApplicationWorker : ApplicationWorkerBase
    {
        protected override void DoWork(object sender, DoWorkEventArgs e)
        {
            // With no qualifying builds the result stays true.
            var success = true;
            foreach (var build in ApplicationController.Instance.ExecutionRequest.Builds)
            {
                if (build.SelectedForInstall && build.HasUpdateRecord && build.UpdateRecord.ReadyToInstall)
                {
                    if (ApplicationController.Instance.ExecutionRequest.Terminate)
                    {
                        success = BuildUpdateManager.LaunchInstallation(build, false, Doorway.InstallAddSleep);
                        ApplicationController.Instance.ExitApplication(!success, 0);
                    }
                    else
                    {
                        if (!BuildUpdateManager.LaunchInstallation(build, true, Doorway.InstallAddSleep))
                        {
                            success = false;
                        }
                    }
                }
            }

            ApplicationController.Instance.InstallationSuccess = success;
            ApplicationController.Instance.SetShouldRunAgainIfInstructed(!ApplicationController.Instance.InstallationSuccess);
        }
    }
}
