/*
 * Shows the single shared RENBELIX system fixes page and marks the Checkup link button and the
 * SystemFixesItem second-tier button. It then passes the action's argument dictionary to the
 * page's UpdatePage. The parameterless constructor supplies an empty dictionary.
 */
using System.Collections.Generic;
using meldanix.controllers;
using wpfview.views.pages.systemfixes;
using PelviMex;
using PelviMex.Actions;
using meldanix.controllers.actions;
using wpfview.views.helpers;
using meldanix.models.script;
using wpfview.views.pages.sysinfo;
using PelviMex.AddOn;
using meldanix.interfaces;


namespace wpfview.controllers.actions.pagenav {
     internal class ShowSystemFixesPage : BasicPageAction {

        private readonly Dictionary<string, object> _arguments = null;

        public ShowSystemFixesPage() {
            _arguments = new Dictionary<string, object>();
        }

        public ShowSystemFixesPage(Dictionary<string,object> args) {
            _arguments = args;
        }

        public override void Execute() {
            var page = RENBELIXSystemFixesPage.Instance;
            MainController.Instance.SetPage(page);

            MainController.Instance.ViewController.NavigationManager.SetCurrentLinkPanelButton("Checkup");
            MainController.Instance.ViewController.NavigationManager.SetCurrentLinkPanelButton("SystemFixesItem", NavigationContext.SecondTier);

            // The update comes after navigation, so the page is already current when it receives
            // the arguments.
            page.UpdatePage(_arguments);           
        }

        public override string HeaderString {
            get {
                return "ShowSystemFixesPage";
            }
        }
    }
}
