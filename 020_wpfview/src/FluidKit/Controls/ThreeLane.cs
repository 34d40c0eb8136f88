/*
 * Splits items into a left lane and a right lane on either side of the selection. Every unselected
 * item sits FrontItemGap off centre, and depth grows with its distance from the selection.
 */
using System.Windows.Media.Media3D;

namespace FluidKit.Controls
{
    public class ThreeLane : ViewStateBase
    {
        protected override Motion GetPreviousMotion(int index)
        {
            // X is fixed for the whole lane, so only Z varies. With SelectedIndex 5, index 3,
            // ItemGap 2 and FrontItemGap 10, X is -10 and Z is -14.
            return new Motion
            {
                Axis = new Vector3D(0, 1, 0),
                Angle = Owner.TiltAngle,
                X = -1 * Owner.FrontItemGap,
                Z = -1 * Owner.ItemGap * (Owner.SelectedIndex - index) - Owner.FrontItemGap
            };
        }

        protected override Motion GetNextMotion(int index)
        {
            // With index 7 and the same numbers, X is 10 and Z is 2*2 + 10 = 14, with the tilt
            // negated.
            return new Motion
            {
                Axis = new Vector3D(0, 1, 0),
                Angle = -1 * Owner.TiltAngle,
                X = Owner.FrontItemGap,
                Z = Owner.ItemGap * (index - Owner.SelectedIndex) + Owner.FrontItemGap
            };
        }

        protected override Motion GetSelectionMotion(int index)
        {
            // The selected item alone sits in the centre lane, unrotated and forward by
            // PopoutDistance.
            return new Motion
            {
                Axis = new Vector3D(0, 1, 0),
                Angle = 0,
                X = 0,
                Z = Owner.PopoutDistance
            };
        }

    }
}
