/*
 * Dismisses an object, either outright or according to a shouldDismiss flag.
 */
namespace PelviMex.AddOn
{
    public interface IDismissable
    {
        void Dismiss(bool shouldDismiss);
        void Dismiss();
    }
}
