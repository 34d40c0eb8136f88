/*
 * Opens a V shape. Items spread outward along X on each side of the selection while all of them
 * recede along Z by the same amount, and there is no tilt because Angle stays 0.
 */
using System.Windows.Media.Media3D;

namespace FluidKit.Controls
{
    public class VForm : ViewStateBase
    {
        protected override Motion GetPreviousMotion(int index)
        {
            // With SelectedIndex 5, index 3, ItemGap 2 and FrontItemGap 10, X is -(10 + 4) = -14
            // and Z is -4.
            return new Motion
            {
                Axis = new Vector3D(0, 1, 0),
                X = -1 * (Owner.FrontItemGap + Owner.ItemGap * (Owner.SelectedIndex - index)),
                Z = -1 * Owner.ItemGap * (Owner.SelectedIndex - index)
            };
        }

        protected override Motion GetNextMotion(int index)
        {
            // Z keeps the negative sign, so with index 7, X is 14 and Z is still -4, matching the
            // other arm.
            return new Motion
            {
                Axis = new Vector3D(0, 1, 0),
                X = Owner.FrontItemGap + Owner.ItemGap * (index - Owner.SelectedIndex),
                Z = -1 * Owner.ItemGap * (index - Owner.SelectedIndex)
            };
        }

        protected override Motion GetSelectionMotion(int index)
        {
            // The selected item stays centred and moves forward by PopoutDistance.
            return new Motion
            {
                Axis = new Vector3D(0, 1, 0),
                Z = Owner.PopoutDistance
            };
        }
    }
}
