/*
 * Stacks items vertically like cards on a wheel. Each item tilts about the X axis and is spaced
 * along Y by its distance from the selection, and the selected item comes forward by
 * PopoutDistance.
 */
using System.Windows.Media.Media3D;

namespace FluidKit.Controls
{
    public class Rolodex : ViewStateBase
    {
        protected override Motion GetPreviousMotion(int index)
        {
            // With SelectedIndex 5, index 3, ItemGap 2 and FrontItemGap 10, Y is -2*2 - 10 = -14
            // and the tilt is +TiltAngle.
            return new Motion
                {
                    Axis = new Vector3D(1, 0, 0),
                    Angle = Owner.TiltAngle,
                    Y = -1 * Owner.ItemGap * (Owner.SelectedIndex - index) - Owner.FrontItemGap
                };
        }

        protected override Motion GetNextMotion(int index)
        {
            // This mirrors the previous motion: with index 7, Y is 14 and the tilt is negated.
            return new Motion
                {
                    Axis = new Vector3D(1, 0, 0),
                    Angle = -1 * Owner.TiltAngle,
                    Y = Owner.ItemGap * (index - Owner.SelectedIndex) + Owner.FrontItemGap
                };
        }

        protected override Motion GetSelectionMotion(int index)
        {
            // Axis is left at its zero default, and Angle is also 0.
            return new Motion
                {
                    Angle = 0,
                    Y = 0,
                    Z = Owner.PopoutDistance
                };
        }
    }
}
