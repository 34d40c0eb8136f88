namespace wpfview.controllers.actions.pagenav
{
    #region Using

    using meldanix.controllers.actions;
    using meldanix.controllers;
    using meldanix.interfaces;
  using System.Windows.Controls;
    using wpfview.views.pages.actionitemview;

    #endregion

    /// <summary>
    /// Shows the specified add-on within its specified category.
    /// </summary>
    internal class ShowActionItemAddOn : BasicPageAction
    {
        private readonly string category_;
        private readonly string addOnName_;

        /// <summary>
        /// Initializes a new instance of the ShowActionItemAddOn class.
        /// </summary>
        /// <param name="category">
        /// The category.
        /// </param>
        /// <param name="addOnName">
        /// The Add-on name.
        /// </param>
        public ShowActionItemAddOn(string category, string addOnName)
        {
            this.category_ = category;
            this.addOnName_ = addOnName;
        }

        /// <summary>
        /// Do the action.
        /// </summary>
        public override void Execute()
        {
            var page = (ActionItemAddOnView)MainController.Instance.ViewController.PageManager.getPage(ActionItemAddOnView.getPageFactory(category_));

            if (page == null)
            {
                return;
            }

            page.ExpandAddOn(addOnName_);
            MainController.Instance.SetPage(page);

            MainController.Instance.ViewController.NavigationManager.SetCurrentLinkPanelButton(GetButtonName());
        }

        public override string HeaderString
        {
            get { return ""; }
        }

        private static string GetButtonName()
        {
            return "";
        }
    }
}
