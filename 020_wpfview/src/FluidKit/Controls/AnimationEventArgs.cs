/*
 * Event data that carries one item index, fixed when the object is constructed.
 */
using System;

namespace FluidKit.Controls
{
    public class AnimationEventArgs : EventArgs
    {
        public readonly int Index;

        public AnimationEventArgs(int index)
        {
            Index = index;
        }
    }
}
