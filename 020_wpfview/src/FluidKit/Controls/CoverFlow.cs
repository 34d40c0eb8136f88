/*
 * Lays items out as a cover-flow row. Each item is tilted about the vertical axis and pushed
 * sideways according to its distance from Owner.SelectedIndex, and the selected item faces forward
 * and pops out toward the viewer.
 */
using System.Windows.Media.Media3D;

namespace FluidKit.Controls
{
    public class CoverFlow : ViewStateBase
    {
        protected override Motion GetPreviousMotion(int index)
        {
            // Items below the selection turn by TiltAngle and sit left. With SelectedIndex 5,
            // index 3, ItemGap 2 and FrontItemGap 10, X is -2*2 - 10 = -14.
            return new Motion
                {
                    Axis = new Vector3D(0, 1, 0),
                    Angle = Owner.TiltAngle,
                    X = -1 * Owner.ItemGap * (Owner.SelectedIndex - index) - Owner.FrontItemGap
                };
        }

        protected override Motion GetNextMotion(int index)
        {
            // This mirrors the previous motion with the opposite tilt. With the same numbers and
            // index 7, X is 2*2 + 10 = 14.
            return new Motion
                {
                    Axis = new Vector3D(0, 1, 0),
                    Angle = -1 * Owner.TiltAngle,
                    X = Owner.ItemGap * (index - Owner.SelectedIndex) + Owner.FrontItemGap
                };
        }

        protected override Motion GetSelectionMotion(int index)
        {
            // Y keeps its zero default, so the selected item sits centred and is moved only
            // forward by PopoutDistance.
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
