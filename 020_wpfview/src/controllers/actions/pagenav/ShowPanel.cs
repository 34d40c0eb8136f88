namespace wpfview.controllers.actions.pagenav
{
    using meldanix.controllers;
    using meldanix.controllers.actions;
    using meldanix.interfaces;
    using PelviMex;
    using wpfview.views.pages.home;

    /// <summary>
    /// Show a panel.
    /// </summary>
    internal class ShowPanel : BasicPageAction
    {
        /// <summary>
        /// Add on global.
        /// </summary>
        private ITypeProvider addOn_;

        /// <summary>
        /// Category.
        /// </summary>
        private string category_ = string.Empty;

        /// <summary>
        /// Name.
        /// </summary>
        private string name_ = string.Empty;

        /// <summary>
        /// Initializes a new instance of the <see cref="ShowPanel"/> class.
        /// </summary>
        /// <param name="category">Category.</param>
        public ShowPanel(string category)
        {
            this.category_ = category;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ShowPanel"/> class.
        /// </summary>
        /// <param name="category">Category.</param>
        /// <param name="name">The name.</param>
        public ShowPanel(string category, string name)
        {
            this.category_ = category;
            this.name_ = name;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ShowPanel"/> class.
        /// </summary>
        /// <param name="category">Category.</param>
        /// <param name="addOn">Addon.</param>
        public ShowPanel(string category, ITypeProvider addOn)
        {
            this.category_ = category;
            this.addOn_ = addOn;
        }

        /// <summary>
        /// Gets a value indicating whether or not to record in history.
        /// </summary>
        public override bool RecordInHistory
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Execute.
        /// </summary>
        public override void Execute()
        {
            JALDALIXAddOnHomePage page = MainController.Instance.ViewController.PageManager.getPage(JALDALIXAddOnHomePage.getPageFactory()) as JALDALIXAddOnHomePage;

            if (page != null)
            {
                if (this.category_ == "messages")
                {
                    page.ShowMessageTab();
                }
                else if (this.addOn_ == null)
                {
                    page.ShowPanel(this.category_, this.name_);
                }
                else
                {
                    page.ShowPanel(this.category_, this.addOn_);
                }

                MainController.Instance.SetPage(page);
                MainController.Instance.ViewController.NavigationManager.SetCurrentLinkPanelButton("home");
            }
        }

        /// <summary>
        /// Gets the localized header string.
        /// </summary>
        public override string HeaderString
        {
            get
            {
                return "HomePage";
            }
        }
    }
}
