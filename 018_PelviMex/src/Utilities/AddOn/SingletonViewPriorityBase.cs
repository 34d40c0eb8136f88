using PelviMex.AddOn;

namespace PelviMex.Utilities.AddOn
{
    /// <summary>
    /// A singleton that shows itself in a view container; <see cref="Priority"/> orders it among the others.
    /// </summary>
    public abstract class SingletonViewPriorityBase : SingletonBase, IView, IPriority
    {
        public double Priority { get; protected set; }

        public virtual bool OmitFromLayout { get; protected set; }

        public virtual void AddHeaderToContainer(IViewContainer viewContainer)
        {
        }

        public virtual void AddBodyToContainer(IViewContainer viewContainer)
        {
        }

        public virtual void OnViewableChanged(IViewContainer viewContainer, bool isViewable)
        {
        }
    }
}
