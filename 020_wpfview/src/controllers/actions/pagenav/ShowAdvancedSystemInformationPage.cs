/*
 * Navigates to the system information page, choosing one of two page implementations by the
 * configured main page style. Under the RENBELIX style it hides the link panel and footer,
 * highlights the SystemInfo link button and opens the stored section. Any other style keeps the
 * base layout and opens the named section, or section 0 when none is given. The Full and Partial
 * properties expose the constructor argument as strings.
 */
using System;
using System.Text;
using meldanix.controllers.actions;
using PelviMex.Actions;
using meldanix.controllers;
using wpfview.views.pages.sysinfo;
using System.Windows;
using System.Windows.Controls;
using wpfview.controllers.actions;
using meldanix.models.properties;
using meldanix.interfaces;
using PelviMex.AddOn;
using PelviMex;

namespace wpfview.controllers.actions.pagenav {
    class ShowAdvancedSystemInformationPage : BasicPageAction, IActionConstructorParametersAsStrings {

        public override string HeaderString {
            get {
                return MeldanixLocalization.GetString("systemInformation");
            }
        }

        /// <summary>
        /// The style is read on each access, so the layout follows the current setting.
        /// </summary>
        public override ILayoutRequirement ActionLayoutRequirement {
            get {
                if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.RENBELIX) {
                    var layout = LayoutRequirement.HiddenLinkAndFooterRequirement;
                    return layout;
                } else {
                    return base.ActionLayoutRequirement;
                }
            }
        }

        public override void Execute() {
            if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.RENBELIX) {
                var page = MainController.Instance.ViewController.PageManager.getPage(RENBELIXAdvancedSystemInformationPage.getPageFactory());
                var advPage = page as RENBELIXAdvancedSystemInformationPage;
                MainController.Instance.ViewController.NavigationManager.SetCurrentLinkPanelButton("SystemInfo");
                MainController.Instance.SetPage(page);
                // The page manager's result is cast before use, and the section is shown only when
                // the cast succeeds. Section may be null here if the parameterless constructor was
                // used.
                if (advPage!= null) {
                    advPage.ShowSection(Section);
                }

            } else {
                var page = MainController.Instance.ViewController.PageManager.getPage(SystemInformationPage.getPageFactory());
                MainController.Instance.SetPage(page);
                var advPage = page as SystemInformationPage;
                if (advPage != null) {
                    // A null or empty section falls back to the first section, index 0.
                    if (String.IsNullOrEmpty(Section)) {
                        advPage.ShowSection(0);

                    } else {
                        advPage.ShowSection(Section);
                    }
                }
            }
        }

        /// <summary>
        /// Null when the parameterless constructor is used.
        /// </summary>
        private readonly string Section;
        public ShowAdvancedSystemInformationPage(string section) {
            Section = section;
        }

        public ShowAdvancedSystemInformationPage() {
        }

        public string Full {
            get { return "FullFromPartial:"+Partial; }
        }

        /// <summary>
        /// For example, section "cpu" gives Partial "cpu,..." and Full "FullFromPartial:cpu,...",
        /// while a null section gives "" and "FullFromPartial:".
        /// </summary>
        public string Partial {
            get { return ((Section != null) ? Section+",...":""); }
        }
    }
}
