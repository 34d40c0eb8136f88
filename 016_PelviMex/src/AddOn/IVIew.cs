/*
 * A view that adds its header and body to a container, can be omitted from layout, and is told
 * when its viewability changes.
 */
namespace PelviMex.AddOn
{
    public interface IView {
        bool OmitFromLayout { get; }
        void AddHeaderToContainer(IViewContainer viewContainer);
        void AddBodyToContainer(IViewContainer viewContainer);
        void OnViewableChanged(IViewContainer viewContainer, bool isViewable);
    }
}
