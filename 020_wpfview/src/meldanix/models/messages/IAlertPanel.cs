using System;

namespace meldanix.models.messages
{
    /// <summary>A panel that shows one alert message on the home page.</summary>
    public interface IAlertPanel
    {
        MessageAlertType AlertType { get; }
        object GetControl();
        event EventHandler Close;
    }
}
