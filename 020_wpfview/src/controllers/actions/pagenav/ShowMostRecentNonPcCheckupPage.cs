namespace wpfview.controllers.actions.pagenav
{
    using System.Linq;
    using meldanix.controllers;
    using meldanix.controllers.actions;
    using PelviMex.Actions;
    using wpfview.controllers.actions.decorator;

    /// <summary>
    /// Show most recent non PC Checkup.
    /// </summary>
    public class ShowMostRecentNonPcCheckupPage : ActionForUIElementBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ShowMostRecentNonPcCheckupPage"/> class.
        /// </summary>
        public ShowMostRecentNonPcCheckupPage()
        {
            this.HeaderString = "ShowMostRecentNonPcCheckupPage";
        }

        /// <summary>
        /// Execute.
        /// </summary>
        public override void Execute()
        {
            IPageHistoryList pageHistory = MainController.Instance.ActionManager.PageHistory;
            IAction action = pageHistory
                .Take(pageHistory.CurrentIndex)
                .Reverse()
                .FirstOrDefault(a => !(a is ShowPCCheckupWithAction) && !(a is ShowSubHeaderWithAction));

            MainController.Instance.ActionManager.ExecuteWithoutTracking(action ?? new ShowHomePage());
        }

        /// <summary>
        /// Gets a value indicating whether or not the item can be executed.
        /// </summary>
        /// <returns>Returns true if the action can be executed.</returns>
        public override bool CanExecute()
        {
            return true;
        }
    }
}
