/*
 * Builds a RENBELIX fix-action page from the diagnostic results and the chosen issue names, shows
 * it, and passes the fixes the page selects to the action manager as one RunFixesAction. The XML
 * appenders are set up only on the first Execute of an action instance, guarded by a flag the
 * action keeps.
 */
namespace wpfview.controllers.actions.pagenav
{
    #region Using

    using System.Linq;
    using System.Collections.Generic;
    using PelviMex.AddOn;
    using meldanix.controllers;
    using meldanix.controllers.actions;
    using meldanix.controllers.actions.testing;
    using wpfview.views.pages.testing.scriptrunning.RENBELIX;

    #endregion

    /// <summary>
    ///     Displays fix action page.
    /// </summary>
    public class ShowFixActionPage : BasicPageAction
    {
        private readonly IEnumerable<string> _issueNames;
        private readonly IEnumerable<ISoftwareDiagResult> _results;
        /// <summary>
        /// Set after the first Execute, so later runs of this same instance skip
        /// InitXmlAppenders(true).
        /// </summary>
        private bool _hasInitializedAppenders;

        /// <summary>
        ///     Initializes a new instance of the ShowFixActionPage class.
        /// </summary>
        /// <param name="results"> the software diagnostic results </param>
        /// <param name="issuesToFix"> issue names of issues to Fix </param>
        public ShowFixActionPage(IEnumerable<ISoftwareDiagResult> results, IEnumerable<string> issuesToFix)
        {
            _issueNames = issuesToFix;
            _results = results;
        }

        #region IAction Members

        public override void Execute()
        {
            var  _page = new RENBELIXFixActionPage(_results, _issueNames);
            // The fix list is read from the page before the page is set; ToList builds one list,
            // so Any and RunFixesAction see the same items.
            List<IFixAction> _fixActions = _page.FixesToExecute.ToList();

            MainController.Instance.SetPage(_page);

            // With no fixes selected, the page is still shown but no RunFixesAction is executed.
            if (_fixActions.Any())
            {
                MainController.Instance.ActionManager.Execute(new RunFixesAction(_fixActions));
            }

            if (_hasInitializedAppenders)
                return;

            MainController.Instance.InitXmlAppenders(true);
            _hasInitializedAppenders = true;
        }

        #endregion
    }
}
