/*
 * Declares the handler signature for events that carry RunPingEventArgs.
 */
namespace wpfview.views.pages.network
{
    public delegate void RunPingEventHandler(object sender, RunPingEventArgs e);
}
