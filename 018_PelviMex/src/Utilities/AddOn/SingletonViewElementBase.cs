using PelviMex.AddOn;

namespace PelviMex.Utilities.AddOn
{
    /// <summary>
    /// A base implementation for PelviMex 4 singleton-view-elements.
    /// </summary>
    public abstract class SingletonViewElementBase<TElement> : ISingleton, IViewElement where TElement : new()
    {
        /// <summary>
        /// A reference to the host that is set via <see cref="IUseHost.SetHost"/>.
        /// </summary>
        protected IHost host;

        /// <summary>
        /// A generic place to save the element that was loaded into the template.
        /// </summary>
        protected object element;

        /// <inheritdoc />>
        public virtual bool SetHost(IHost ihost)
        {
            host = ihost;
            return true;
        }

        /// <inheritdoc />>
        public bool ObservationMode
        {
            get
            {
                return false;
            }
        }

        /// <inheritdoc />>
        public virtual void OnAfterLoaded()
        {

        }
        /// <inheritdoc />>
        public virtual void Dispose()
        {

        }
        /// <inheritdoc />>
        public virtual object UIElement
        {
            get
            {
                return element ?? (element = new TElement());
            }
        }
    }
}
