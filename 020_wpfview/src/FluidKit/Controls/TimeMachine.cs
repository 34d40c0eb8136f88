/*
 * Arranges items along one diagonal through depth without rotating them, since Angle and Axis stay
 * zero. The selected item is instead rolled about Z and set aside.
 */
using System.Windows.Media.Media3D;
namespace FluidKit.Controls
{
    public class TimeMachine : ViewStateBase
    {
        protected override Motion GetPreviousMotion(int index)
        {
            // With SelectedIndex 5, index 3 and ItemGap 2, X is -4 and Z is 4.
            return new Motion
                {
                    X = -1 * Owner.ItemGap * (Owner.SelectedIndex - index),
                    Z = Owner.ItemGap * (Owner.SelectedIndex - index)
                };
        }

        protected override Motion GetNextMotion(int index)
        {
            // Both offsets flip sign: with index 7, X is 4 and Z is -4, so one line runs through
            // the selection.
            return new Motion
                {
                    X = Owner.ItemGap * (index - Owner.SelectedIndex),
                    Z = -1 * Owner.ItemGap * (index - Owner.SelectedIndex)
                };
        }

        protected override Motion GetSelectionMotion(int index)
        {
            // The position ignores index and PopoutDistance. With ItemGap 2, X is 4 and the item
            // is turned -45 degrees about Z.
            return new Motion
                {
                    Angle = -45,
                    Axis = new Vector3D(0, 0, 1),
                    X = 2 * Owner.ItemGap
                };
        }
    }

}
