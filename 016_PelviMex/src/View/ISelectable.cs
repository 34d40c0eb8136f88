/*
 * Element that can be selected and deselected on demand.
 */
namespace PelviMex.View
{
    public interface ISelectable
    {
        void Select();
        void Deselect();
    }
}
