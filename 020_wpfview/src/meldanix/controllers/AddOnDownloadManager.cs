using System;
using PelviMex.Loader;

namespace meldanix.controllers
{
    /// <summary>
    /// The add-ons the program gets: complete once the loader has read add-on assemblies (those of the AddOns folder at
    /// the start, downloaded ones when they come). Loaded is raised each time assemblies are read, StateChanged when it
    /// becomes complete.
    /// </summary>
    public class AddOnDownloadManager
    {
        public AddOnDownloadManager(IAssemblyAndAddonLoader loader)
        {
            loader.AssembliesLoaded += OnAssembliesLoaded;
        }

        public bool IsDownloadComplete { get; private set; }

        public event EventHandler Loaded;
        public event EventHandler StateChanged;

        private void OnAssembliesLoaded(AssemblyLocation location)
        {
            bool changed = !IsDownloadComplete;
            IsDownloadComplete = true;
            Raise(Loaded);
            if (changed)
            {
                Raise(StateChanged);
            }
        }

        private void Raise(EventHandler handler)
        {
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
