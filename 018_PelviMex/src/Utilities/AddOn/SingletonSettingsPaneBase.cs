using PelviMex.AddOn;
using PelviMex.View;

namespace PelviMex.Utilities.AddOn
{
    /// <summary>
    /// THe base class for settings pane AddOns.
    /// It contains a default implementation that you just have to fill with the
    /// special designed settings pane type.
    /// </summary>
    public abstract class SingletonSettingsPaneBase<TSettingsPane> : SingletonBase, IViewSettingPane
        where TSettingsPane : IApplicationSettingPane, new()
    {
        // ReSharper disable once InconsistentNaming
        /// <summary>
        /// The internal holder of the settings pane instance.
        /// </summary>
        protected IApplicationSettingPane settingsPane;
        /// <summary>
        /// The settings pane instance.
        /// </summary>
        public IApplicationSettingPane SettingsPane
        {
            get
            {
                return settingsPane ?? (settingsPane = new TSettingsPane());
            }
        }

        /// <summary>
        /// The name label of the settings pane.
        /// </summary>
        public string Label
        {
            get;
            protected set;
        }

        /// <summary>
        /// The weight of the settings pane. This determines in which order the settings panes are shown.
        /// </summary>
        public double Priority
        {
            get;
            protected set;
        }
    }
}
