namespace wpfview.controllers.actions.pagenav
{
    #region Using

    using System.Windows.Forms;
    using meldanix.controllers;
    using meldanix.controllers.actions;
    using meldanix.helpers;
    using meldanix.models.properties;
    using meldanix.interfaces;
    using meldanix.views.custom.utilities;
    using meldanix.views.windows.dialogs.carecenter;
    using wpfview.views.windows.dialogs;
    using wpfview.views.windows.main;
    using System.Windows;

    #endregion

    /// <summary>
    ///     Displays a dialog for reporting possible privacy violations.
    /// </summary>
    internal sealed class ShowPrivacyNotice : ActionForUIElementBase
    {
        #region Constants and Fields

        private static readonly MeldanixLog LOG = MeldanixLog.GetLogger(typeof(ShowPrivacyNotice));

        private readonly bool onlyShowPrivacyInfo;
        private readonly bool allowUserToCancel;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        ///     Construct a ShowPrivacyNotice action.
        /// </summary>
        /// <param name="onlyShowPrivacyInfo">Value indicating whether to show the privacy info link or possible privacy violations link.</param>
        public ShowPrivacyNotice(bool onlyShowPrivacyInfo)
        {
            HeaderString = "ShowPrivacyNotice";
            this.onlyShowPrivacyInfo = onlyShowPrivacyInfo;
        }

        public ShowPrivacyNotice(bool onlyShowPrivacyInfo, bool allowUserToCancel)
            : this(onlyShowPrivacyInfo)
        {
            this.allowUserToCancel = allowUserToCancel;
        }

        public ShowPrivacyNotice()
            : this(false)
        {
        }
        #endregion

        #region Public Methods

        public override void Execute()
        {
            // Command lined arg check for service mode
            if (PelviMex.Core.Instance.Configuration.HasCommandLineOption("service"))
            {
                LOG.Debug("Suppressing action to show Privacy Notice dialog because the UI is running in service mode");
                return;
            }

            if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.Inception)
            {
                InceptionWindow crdialog = System.Windows.Application.Current.MainWindow as InceptionWindow;

                if (crdialog != null) crdialog.ApplyDarkLayer();
                var m = new IncPrivacyDialog();
                m.ShowDialog();
                if (crdialog != null) crdialog.RemoveDarkLayer();

            }
            else
            {
                var privacyNotice = new PrivacyNotice(this.onlyShowPrivacyInfo, this.allowUserToCancel);
                privacyNotice.StartPosition = FormStartPosition.Manual;
                privacyNotice.Bounds = FormCenterSize.FitFormToScreen(privacyNotice.Bounds,
                    privacyNotice.Margin,
                    new System.Drawing.Rectangle(MainController.Instance.ViewController.MainWindowLocation(),
                        MainController.Instance.ViewController.MainWindowSize()));

                // Electing a ShowDialog here so that the dialog is modal always. Since
                // the app should no go until all the children windows (dialogs) are
                // resolved (i.e., OK or Cancel is hit).
                privacyNotice.ShowDialog();
            }
        }

        public override bool CanExecute()
        {
            return true;
        }
        #endregion
    }
}
