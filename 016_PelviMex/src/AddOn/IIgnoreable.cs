/*
 * A settable ignore flag together with an IsIgnoredChanged event.
 */
namespace PelviMex.AddOn
{
    public interface IIgnoreable
    {
        bool IsIgnored { get; set; }
        event IsIgnoredChangedEventHandler IsIgnoredChanged;
    }
}
