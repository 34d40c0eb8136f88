/*
 * Declares the handler signature for swipe events that carry SwipeEventArgs.
 */
namespace wpfview.views.CustomControls
{
    public delegate void SwipeEventHandler(object sender, SwipeEventArgs e);
}
