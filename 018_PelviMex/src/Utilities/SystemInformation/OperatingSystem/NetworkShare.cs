/*
 * Lists the computer's shares from "NetworkShare" devices and splits them by the shape of the
 * share path: file shares start with a drive letter and a backslash, and printer shares contain a
 * comma. GetShares does the shared walk over the devices, and each public method supplies only the
 * path test.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace PelviMex.Utilities.SystemInformation.OperatingSystem
{
    /// <summary>
    /// A share of this computer, one "NetworkShare" device each: a folder shares a drive path, a printer
    /// "printer,spooler" as Windows writes it.
    /// </summary>
    public class NetworkShare
    {
        private const string ShareCaps = "NetworkShare";

        public string Name { get; private set; }
        public string Path { get; private set; }
        public string Comment { get; private set; }

        public static List<NetworkShare> GetFileShares()
        {
            // For example, "C:\Data" matches, while a UNC path or "" does not.
            return GetShares(path => Regex.IsMatch(path, @"^[A-Za-z]:\\"));
        }

        public static List<NetworkShare> GetPrinterShares()
        {
            return GetShares(path => path.Contains(","));
        }

        private static List<NetworkShare> GetShares(System.Predicate<string> isKind)
        {
            var shares = new List<NetworkShare>();
            Core.Instance.SystemInformation.Devices.Accumulate(ShareCaps, new[] { "NetworkShare_ShareName", "NetworkShare_SharePath" },
                properties =>
                {
                    // A missing path becomes "" so the predicates never see null; "" fails both
                    // tests, so such a share is left out of both lists.
                    var path = properties.GetStringValue("NetworkShare_SharePath") ?? "";
                    if (isKind(path))
                    {
                        shares.Add(new NetworkShare { Name = properties.GetStringValue("NetworkShare_ShareName"), Path = path,
                            Comment = properties.GetStringValue("NetworkShare_ShareComment") });
                    }
                }, new[] { "NetworkShare_ShareComment" });
            return shares;
        }
    }
}
