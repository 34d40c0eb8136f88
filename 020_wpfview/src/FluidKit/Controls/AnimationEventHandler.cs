/*
 * Declares the handler signature for events that carry AnimationEventArgs.
 */
namespace FluidKit.Controls
{
    public delegate void AnimationEventHandler(object sender, AnimationEventArgs e);
}
