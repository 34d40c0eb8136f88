/*
 * Lays items along a diagonal track. All items rotate by the same TiltAngle about the Z axis, and
 * X, Y and Z grow in steps of ItemGap with the distance from the selected index.
 */
using System.Windows.Media.Media3D;

namespace FluidKit.Controls
{
    public class RollerCoaster : ViewStateBase
    {
        protected override Motion GetPreviousMotion(int index)
        {
            // All three offsets are equal and negative. With SelectedIndex 5, index 3 and ItemGap
            // 2, X, Y and Z are each -4.
            return new Motion
            {
                Axis = new Vector3D(0, 0, 1),
                Angle = Owner.TiltAngle,
                X = -1 * Owner.ItemGap * (Owner.SelectedIndex - index),
                Y = -1 * Owner.ItemGap * (Owner.SelectedIndex - index),
                Z = -1 * Owner.ItemGap * (Owner.SelectedIndex - index)
            };
        }

        protected override Motion GetNextMotion(int index)
        {
            // The angle is not negated here, unlike the tilt in CoverFlow. With index 7, X is 4, Y
            // is -4 and Z is 4.
            return new Motion
            {
                Axis = new Vector3D(0, 0, 1),
                Angle = Owner.TiltAngle,
                X = Owner.ItemGap * (index - Owner.SelectedIndex),
                Y = -1 * Owner.ItemGap * (index - Owner.SelectedIndex),
                Z = Owner.ItemGap * (index - Owner.SelectedIndex)
            };
        }

        protected override Motion GetSelectionMotion(int index)
        {
            // Angle and Axis stay zero. With ItemGap 2 and PopoutDistance 3, X is -5 and Y is 2,
            // whatever the index.
            return new Motion
            {
                X = -1 * (Owner.ItemGap + Owner.PopoutDistance),
                Y = Owner.ItemGap
            };
        }
    }
}
