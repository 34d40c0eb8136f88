using PelviMex.AddOn;

namespace PelviMex.Loader
{
    /// <summary>
    /// A loaded add-on as the others see it: it provides the interfaces its instance implements and its id (the full
    /// name of its type); to the add-on it is the host.
    /// </summary>
    public class LoadedAddOn : ITypeProvider, IHost, IContextUniqueIdentification
    {
        private readonly AddOnLoader loader;

        internal LoadedAddOn(AddOnLoader loader, string typeId, object instance)
        {
            this.loader = loader;
            TypeId = typeId;
            Instance = instance;
        }

        public object Instance { get; private set; }

        /// <summary>The full name of the add-on's type.</summary>
        internal string TypeId { get; private set; }

        /// <summary>The id the add-on gives itself, or else the full name of its type.</summary>
        public string Id
        {
            get
            {
                var id = Instance as IProcessUniqueIdentification;
                return id != null ? id.Id : TypeId;
            }
        }

        public string ClassName
        {
            get { return Instance.GetType().FullName; }
        }

        public string Name
        {
            get { return Instance.GetType().Name; }
        }

        public T ProvideType<T>() where T : class
        {
            return Instance as T ?? this as T;
        }

        public ICore Core
        {
            get { return PelviMex.Core.Instance; }
        }

        public ITypeProvider InstanceExternal
        {
            get { return this; }
        }

        /// <summary>An add-on that started in observation mode is loaded when it leaves it.</summary>
        public void LeaveObservationMode()
        {
            loader.Deliver(this);
        }
    }
}
