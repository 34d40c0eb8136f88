/*
 * Base of the ElementFlow layouts (CoverFlow, Rolodex, ...): a layout gives each item's Motion from its
 * place before, at or after Owner.SelectedIndex.
 */
namespace FluidKit.Controls
{
    public abstract class ViewStateBase
    {
        public ElementFlow Owner { get; internal set; }

        protected abstract Motion GetPreviousMotion(int index);

        protected abstract Motion GetNextMotion(int index);

        protected abstract Motion GetSelectionMotion(int index);

        public Motion GetMotion(int index)
        {
            if (index < Owner.SelectedIndex)
            {
                return GetPreviousMotion(index);
            }
            return index > Owner.SelectedIndex ? GetNextMotion(index) : GetSelectionMotion(index);
        }
    }
}
