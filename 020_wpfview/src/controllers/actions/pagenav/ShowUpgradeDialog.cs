namespace wpfview.controllers.actions.pagenav
{
    /// <summary>
    /// The help menu's update item: shows the upgrade page.
    /// </summary>
    internal class ShowUpgradeDialog : ShowUpgradePage
    {
        public override string HeaderString
        {
            get { return "ShowUpgradeDialog"; }
        }
    }
}
