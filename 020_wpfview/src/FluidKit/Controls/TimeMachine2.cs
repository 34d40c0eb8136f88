/*
 * Puts unselected items in one column at X = -FrontItemGap, ordered in depth by index, and moves
 * the selected item across to +FrontItemGap.
 */
namespace FluidKit.Controls
{
    public class TimeMachine2 : ViewStateBase
    {
        protected override Motion GetPreviousMotion(int index)
        {
            // Z works out as ItemGap*(index - SelectedIndex), the same signed formula as the next
            // motion. With SelectedIndex 5, index 3 and ItemGap 2, Z is -4.
            return new Motion
                {
                    X = -1 * Owner.FrontItemGap,
                    Z = -1 * Owner.ItemGap * (Owner.SelectedIndex - index)
                };
        }

        protected override Motion GetNextMotion(int index)
        {
            // With index 7, Z is 4, while X equals the previous motion's X.
            return new Motion
                {
                    X = -1 * Owner.FrontItemGap,
                    Z = Owner.ItemGap * (index - Owner.SelectedIndex)
                };
        }

        protected override Motion GetSelectionMotion(int index)
        {
            // With Angle 0 the Z axis adds no rotation, so only the X and Z offsets take effect.
            return new Motion
                {
                    Angle = 0,
                    Axis = new System.Windows.Media.Media3D.Vector3D(0, 0, 1),
                    X = Owner.FrontItemGap,
                    Z = Owner.PopoutDistance
                };
        }
    }
}
