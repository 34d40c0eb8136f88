using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;
using appupdatercore.Win32;

namespace appupdatercore.utility
{
    /// <summary>
    /// Counts the number of instances on the machine of "Current 6.x"
    /// Finds InstalledApplication.{buildid}.xml on this machine.
    /// </summary>
    public class InstallInfoRegistryKeyFinder
    {
        /// <summary>
        /// In HKLM/Software/PelviMex/InstalLInfo, what subkeys are there?
        /// </summary>
        /// <returns></returns>
        public static List<string> SubKeyNames()
        {
            return NativeMethods.GetHKLMSubKeyNames("SOFTWARE\\PelviMex\\InstallInfo");
        }

        /// <summary>
        /// Gets the Path value under HKLM/Software/PelviMex/InstallInfo/%1
        /// </summary>
        /// <remarks>
        /// When upgrading from 5.3, if Current 6 has never been installed, there may not be
        /// this, necessary, even in 6.2, subkey.
        /// When Current 6 is existing there will always be this subkey and key.
        /// </remarks>
        /// <returns></returns>
        public static string GetXmlPath(string keyName)
        {
            return NativeMethods.GetHKLMRegistryValue("SOFTWARE\\PelviMex\\InstallInfo\\" + keyName, "Path");
        }

        /// <summary>
        /// Is there a bigger, more effective iicon in an older executable?
        /// </summary>
        /// <returns>
        /// The old application directory.
        /// </returns>
        public static string GetAppPath(string keyName)
        {
            return NativeMethods.GetHKLMRegistryValue("SOFTWARE\\PelviMex\\InstallInfo\\" + keyName, "AppPath");
        }

        public static string GetIconExtractionPath(string subkey)
        {
            // First try AppPath.
            string appPath = GetAppPath(subkey);
            if (!string.IsNullOrEmpty(appPath))
                return appPath;

            // Next try a form of the old 5.3 ProgExe, if we can find such a thing.
            string progRoot = NativeMethods.GetHKLMRegistryValue("SOFTWARE\\PelviMex\\PelviMex for Windows", "ProgRoot");
            string progExe = NativeMethods.GetHKLMRegistryValue("SOFTWARE\\PelviMex\\PelviMex for Windows", "ProgExe");
            if (!string.IsNullOrEmpty(progRoot) && !string.IsNullOrEmpty(progExe))
                return System.IO.Path.Combine(progRoot, progExe);

            // Nothing found.
            return "";
        }

        /// <summary>
        /// If the ProdVersion registry key is 6.x, return that rather than the hinted value
        /// otherwise return the hint.
        /// </summary>
        /// <param name="hint"></param>
        /// <returns></returns>
        public static string GetBuildIDFromHint(string hint)
        {
            string val = NativeMethods.GetHKLMRegistryValue("Software\\PelviMex\\PelviMex for Windows", "ProdVersion");
            if (string.IsNullOrEmpty(val))
                return hint;

            string[] tokens = val.Split('.');
            if( (tokens.Length > 0) && (tokens[0].Trim() == "6") )
                return val;

            return hint;
        }
    }
}
