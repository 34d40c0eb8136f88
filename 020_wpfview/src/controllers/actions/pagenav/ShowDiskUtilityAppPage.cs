/*
 * Opens the disk space manager page with the link panel hidden, optionally preselecting a drive
 * passed to the constructor. Under the RENBELIX main page style it builds the RENBELIX page and
 * makes it current, then marks the Checkup link button and the DSMItem second-tier button. Any
 * other style gets the Inc page with no navigation marking.
 */
using System.Text;
using meldanix.controllers.actions;
using wpfview.views.pages.diskutility;
using meldanix.controllers;
using PelviMex;
using wpfview.views.helpers;
using PelviMex.Actions;
using meldanix.interfaces;

namespace wpfview.controllers.actions.pagenav {
    class ShowDiskUtilityAppPage : BasicPageAction {

        public override ILayoutRequirement ActionLayoutRequirement {
            get {
                return LayoutRequirement.HiddenLinkPanelRequirement;
            }
        }

        public ShowDiskUtilityAppPage() {
        }

        public ShowDiskUtilityAppPage(string selectDrive) {
            driveToSelect = selectDrive;
        }

        /// <summary>
        /// Null when the parameterless constructor is used; it is handed to the page unchanged.
        /// </summary>
        private readonly string driveToSelect;
        public override void Execute() {


            if (meldanix.models.properties.AppSetting.MAIN_PAGE_STYLE.EnumValue<meldanix.models.properties.PageStyle>() == meldanix.models.properties.PageStyle.RENBELIX) {
                // A new page instance is built on each run instead of being fetched from the page
                // manager.
                var page = new RENBELIXDriveSpaceManagerPage(driveToSelect);
                meldanix.controllers.MainController.Instance.SetPage(page);

                meldanix.controllers.MainController.Instance.ViewController.NavigationManager.SetCurrentLinkPanelButton("Checkup");
                meldanix.controllers.MainController.Instance.ViewController.NavigationManager.SetCurrentLinkPanelButton("DSMItem", NavigationContext.SecondTier);

            } else {
                var page = new IncDriveSpaceManagerPage(driveToSelect);
                meldanix.controllers.MainController.Instance.SetPage(page);
            }
        }


        public override string HeaderString {
            get {
                return meldanix.models.properties.MeldanixLocalization.GetString("DiskUtilityPage.title");
            }
        }


    }
}
