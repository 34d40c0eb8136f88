/*
 * View with a settable string naming its current navigation.
 */
namespace PelviMex.View
{
    public interface INavigable
    {
        string CurrentNavigation { get; set; }
    }
}
