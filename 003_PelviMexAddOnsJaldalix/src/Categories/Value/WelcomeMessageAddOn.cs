/*
 * Shows the welcome value panel, whose button produces a LaunchWelcomeVideo action. When executed,
 * that action opens a fixed local video file if it exists. If the file is missing, or if anything
 * in the attempt throws, it runs a web-page launch action through the action manager instead. The
 * panel does not implement INewInfo, so MessageWrapper.IsNew falls through to the base new-state
 * logic.
 */
using System;
using PelviMex.AddOn;
using PelviMex.Actions;
using PelviMex.AddOns.Categories;
using PelviMex.AddOns.Jaldalix.Common;
using PelviMex.Utilities;
using System.IO;
using System.Diagnostics;

namespace PelviMex.AddOns.Jaldalix.Categories.Value
{
    /// <summary>
    /// This add-on provides the welcome message.
    /// </summary>
    [LogicalCategories(typeof(LogicalCategory<ValueCategoryType>))]
    [Singleton]
    public class WelcomeMessageAddOn : SingletonPanelBase
    {
        public WelcomeMessageAddOn()
        {
            Priority = 9.9963612268365822;
            OmitFromLayout = false;
            Label = GetLocalizedString("homepage.panel.WelcomeMessage.title");
            Body = GetLocalizedString("homepage.panel.WelcomeMessage.body");
            BackgroundImage = "think2";
            // Unlike the other panels, this button's lambda returns a custom action, not a plain
            // web-page launch.
            AddButton(GetFormatedEnglishString("homepage.panel.WelcomeMessage.button.text"), GetLocalizedString("homepage.panel.WelcomeMessage.button.text"), () => new LaunchWelcomeVideo());
        }
    }

    /// <summary>
    /// A small IAction whose Execute does the video-or-web fallback.
    /// </summary>
    internal class LaunchWelcomeVideo : IAction
    {
        #region IAction Members

        public void Execute()
        {
            // Any exception, for example from Process.Start, is caught, and the same web page is
            // launched instead.
            try
            {
                string videoPath = @"C:\Users\Public\Videos\Evritra\OOBEMovie.wmv";
                if (File.Exists(videoPath))
                {

                    // Process.Start on a file path opens it with the file's associated
                    // application.
                    Process.Start(videoPath);
                }
                else
                {
                    Core.Instance.ActionManager.Execute(Core.Instance.ActionFactory.CreateLaunchWebPage("proxy://9022e9b0-2a3d-012d-b978-12313d01e201"));
                }
            }
            catch (Exception)
            {
                Core.Instance.ActionManager.Execute(Core.Instance.ActionFactory.CreateLaunchWebPage("proxy://9022e9b0-2a3d-012d-b978-12313d01e201"));
            }
        }

        /// <summary>
        /// Returning false reports that this action is not to be cached.
        /// </summary>
        public bool CacheAction()
        {
            return false;
        }

        #endregion

        #region IAction Members


        /// <summary>
        /// A fixed identifier string for the action.
        /// </summary>
        public string HeaderString
        {
            get { return "LaunchWelcomeVideo"; }
        }

        #endregion

        #region IAction Members

        /// <summary>
        /// Always executable; availability of the video is decided only when Execute runs.
        /// </summary>
        public bool CanExecute()
        {
            return true;
        }

        #endregion
    }
}
