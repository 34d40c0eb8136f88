using PelviMex.AddOn;

namespace PelviMex.Utilities.AddOn
{
    /// <summary>
    /// The base of add-on singletons: keeps the host the loader hands in and gives the add-on its strings.
    /// </summary>
    public abstract class SingletonBase : ISingleton, ITypeIsIdentity
    {
        protected IHost host;

        public virtual bool SetHost(IHost host)
        {
            this.host = host;
            return true;
        }

        public virtual bool ObservationMode
        {
            get { return false; }
        }

        public virtual void OnAfterLoaded()
        {
        }

        public virtual void Dispose()
        {
        }

        protected string GetLocalizedString(string key)
        {
            return Core.Instance.Localization.GetString(key);
        }

        protected string GetLocalizedStringInLang(string key, string lang)
        {
            return Core.Instance.Localization.GetStringInLang(key, lang);
        }

        /// <summary>The English string of <paramref name="key"/> without its spaces: the name a click is tracked by.</summary>
        protected string GetFormatedEnglishString(string key)
        {
            return GetLocalizedStringInLang(key, "en").Replace(" ", "");
        }
    }
}
