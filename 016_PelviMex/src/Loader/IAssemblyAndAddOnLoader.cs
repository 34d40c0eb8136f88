/*
 * Declares the loader that begins loading add-ons from assemblies in named locations, maps each
 * location to a directory, and raises AssembliesLoaded with that location. A private extension
 * sets which add-ons to skip and begins metadata loading and add-on loading as separate steps.
 */
using System;
using System.Collections.Generic;

namespace PelviMex.Loader
{
   public enum AssemblyLocation
   {
      AddOns,
      AddOnDownloaderCache,
      AddOnContent,
      AddOnDownloaded,
      TestAddOns,
      SoftwareTweaks
   }

   public interface IAssemblyAndAddonLoader
   {
      void BeginLoadingAddonsFromNewAssemblies(AssemblyLocation assemblyLocation, IEnumerable<string> assemblyNames);
      string                   GetDirectory ( AssemblyLocation assemblyLocation );

      event Action<AssemblyLocation>            AssembliesLoaded;
      bool                                      ExitSignaled { get; set; }
   }

   public interface IAssemblyAndAddonLoaderPrivate : IAssemblyAndAddonLoader
   {
      void                    SetAddOnProcessUniqueIdentitiesToSkipLoading(IEnumerable<IProcessUniqueIdentification> addOnPUIDs);
      void                    BeginLoadingMetadataFromAssemblies();
      void                    BeginLoadingAddOns();
      bool                    AddOnLoadingHasBegun();
   }
}
