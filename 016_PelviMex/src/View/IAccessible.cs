/*
 * Exposes a settable content override for a view element.
 */
namespace PelviMex.View
{
    public interface IAccessible
    {
        string OverriddenContent { get; set; }
    }
}
