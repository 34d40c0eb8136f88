/*
 * Loads and reloads software tweaks, keeps them in a dictionary keyed by string, and looks one up
 * by id.
 */
using System.Collections.Generic;

namespace PelviMex
{
    public interface ISoftwareTweakLoader
    {
        void LoadSoftwareTweaks();
        void ReLoadSoftwareTweaks();
        Dictionary<string, ISoftwareTweak> Tweaks { get; }
        ISoftwareTweak GetSoftwareTweakById(string id);
    }
}
