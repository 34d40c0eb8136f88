namespace wpfview.views.CustomControls
{
    using PelviMex;
    using PelviMex.AddOn;

    /// <summary>
    /// Critical alert panel container type.
    /// </summary>
    public class AddOnCriticalAlertPanelContainerType : IViewContainerType, ITypeIsIdentity
    {
        /// <summary>
        /// The instance.
        /// </summary>
        public static readonly IViewContainerType Instance = new AddOnCriticalAlertPanelContainerType();
    }
}
