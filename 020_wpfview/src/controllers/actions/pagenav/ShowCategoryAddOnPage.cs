namespace wpfview.controllers.actions.pagenav
{
    #region Using

    using PelviMex;
    using meldanix.controllers.actions;
    using meldanix.controllers;

    #endregion

    /// <summary>
    /// Shows the specified add-on within its specified category.
    /// </summary>
    public class ShowCategoryAddOnPage : BasicPageAction
    {
        private readonly IProcessUniqueIdentification addOnId;
        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the ShowCategoryAddOnPage class.
        /// </summary>
        /// <param name="addOnId">
        /// The Add-on ID.
        /// </param>
        public ShowCategoryAddOnPage(IProcessUniqueIdentification addOnId)
        {
            this.addOnId = addOnId;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Do the action.
        /// </summary>
        public override void Execute()
        {
            var p = new StringToIProcessUniqueIdentification("PelviMex.AddOns.Inc.Pages.CategoryAddOn.CategoryAddOnPageAddOn");
            var circumscriptionTypeProvider = MainController.Instance.Core.AddOnLoader.GetLoadedAddOnById(p);
            var view = circumscriptionTypeProvider.ProvideType<PelviMex.AddOn.IViewElement>();
            var cont = circumscriptionTypeProvider.ProvideType<PelviMex.AddOn.IContainer<IProcessUniqueIdentification>>();
            cont.Content = this.addOnId;
            MainController.Instance.ViewController.SetPage(view.UIElement);
        } 

        #endregion
    }
}
