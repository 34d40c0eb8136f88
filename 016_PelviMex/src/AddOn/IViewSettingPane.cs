/*
 * A labeled, prioritized pane that exposes an application settings pane.
 */
using PelviMex.View;

namespace PelviMex.AddOn {
    public interface IViewSettingPane : ITypeIsIdentity, ILabeled, IPriority {
        IApplicationSettingPane SettingsPane { get; }
    }
}
