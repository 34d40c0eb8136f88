/*
 * Holds the shared table of security-product start-menu link definitions and an add-on that hands
 * out the firewall subset of it. SecurityStartMenuLinkDefinition.Definitions builds the table, and
 * each definitions add-on filters it by one SecurityProductType, so an entry tagged with several
 * types shows up in several add-ons. Some products have two entries, one tagged for antispyware
 * and antivirus and one for firewall. This lets the firewall filter return a different Label or
 * StartMenuLinkRegex than the antivirus filter for the same ProductRegex. The add-on keeps no
 * state, and its host and lifecycle members do no work.
 */
using System.Collections.Generic;
using System.Linq;
using PelviMex.AddOn;
using PelviMex.Security;

namespace PelviMex.AddOns.Data
{
    /// <summary>
    /// The class has no fields, so a single shared instance gives the same result on every call.
    /// </summary>
    [Singleton]
    public class FirewallDefinitionsAddOn : ISingleton, IStartMenuLinkDefinitions
    {
        #region IHostable Members

        /// <summary>
        /// Nothing to release, because the add-on holds no resources or references.
        /// </summary>
        public void Dispose()
        {

        }

        /// <summary>
        /// Accepts any host, null included, and keeps no reference to it, since the definitions
        /// need nothing from the host.
        /// </summary>
        public bool SetHost(IHost host)
        {
            return true;
        }

        #endregion

        #region ISingleton Members

        public bool ObservationMode { get { return false; } }
        #endregion


        /// <summary>
        /// No setup is needed after loading, because Definitions builds its table each time it is
        /// called.
        /// </summary>
        public void OnAfterLoaded()
        {

        }

        #region IStartMenuLinkDefinitions Members

        /// <summary>
        /// Returns entries in table order, since Where keeps the source order. Entries tagged only
        /// AntiSpyware or AntiVirus are left out, while entries that also carry Firewall are
        /// included. For a product that has a separate firewall entry, only that entry's Label and
        /// StartMenuLinkRegex come back here.
        /// </summary>
        public IEnumerable<IStartMenuLinkDefinition> StartMenuLinkDefinitions()
        {
            // Definitions runs as soon as this method is called, but the filter is deferred.
            // Enumerating the result twice therefore scans the same list again rather than
            // building a new one.
            return SecurityStartMenuLinkDefinition.Definitions().Where(x => x.Types.Contains(SecurityProductType.Firewall)).OfType<IStartMenuLinkDefinition>();
        }

        #endregion
    }

    /// <summary>
    /// Adds to the base definition the set of product types an entry covers; the add-ons select
    /// entries by this set alone.
    /// </summary>
    class SecurityStartMenuLinkDefinition : StartMenuLinkDefinition
    {
        /// <summary>
        /// The private setter means Types is only assigned inside this class, here by the object
        /// initializers in Definitions. Every entry sets it, so the Contains filters never meet a
        /// null list.
        /// </summary>
        public List<SecurityProductType> Types { get; private set; }

        /// <summary>
        /// Builds a new list of new entries on every call, so a caller that changes a returned
        /// definition affects neither other callers nor later calls.
        /// </summary>
        public static IEnumerable<SecurityStartMenuLinkDefinition> Definitions()
        {
            // Entries that leave out Label keep the empty string set by the base constructor,
            // StartMenuPath stays empty for all of them, and ExecutableRegex stays null unless
            // given. In several StartMenuLinkRegex values a dot stands in for a letter whose case
            // may vary: Anti.irus matches both AntiVirus and Antivirus. An escaped dot followed by
            // [Ll][Nn][Kk] matches the shortcut extension in any letter case, and (\s*\d*)* lets
            // spaced numbers such as " 10" come before it. A leading ^ ties the pattern to the
            // start of the tested text.
            return
                new List<SecurityStartMenuLinkDefinition>
                    {
                        new SecurityStartMenuLinkDefinition
                            {
                                // The .+ requires at least one character between the two words, so
                                // the words written directly next to each other do not match.
                                ProductRegex = @"Windows.+OneCare",
                                Label = "OneCare",
                                StartMenuLinkRegex = @"Windows Live OneCare",
                                Types =
                                    new List<SecurityProductType>
                                        {
                                            SecurityProductType.AntiSpyware,
                                            SecurityProductType.AntiVirus,
                                            SecurityProductType.Firewall
                                        }
                            },
                        new SecurityStartMenuLinkDefinition
                            {
                                ProductRegex = @"Symantec AntiVirus",
                                Label = "Symantec Client Security",
                                StartMenuLinkRegex = @"Symantec Anti.irus",
                                Types =
                                    new List<SecurityProductType>
                                        {
                                            SecurityProductType.AntiSpyware,
                                            SecurityProductType.AntiVirus
                                        }
                            },
                        new SecurityStartMenuLinkDefinition
                            {
                                ProductRegex = @"Symantec",
                                Label = "Symantec Client Firewall",
                                StartMenuLinkRegex = @"Symantec Client Firewall",
                                Types =
                                    new List<SecurityProductType> {SecurityProductType.Firewall}
                            },
                        new SecurityStartMenuLinkDefinition
                            {
                                ProductRegex = @"McAfee",
                                Label = "McAfee",
                                StartMenuLinkRegex = @"McAfee (Security\s*Center|Total.*Protection)",
                                Types =
                                    new List<SecurityProductType>
                                        {
                                            SecurityProductType.AntiSpyware,
                                            SecurityProductType.AntiVirus
                                        }
                            },
                        new SecurityStartMenuLinkDefinition
                            {
                                ProductRegex = @"McAfee",
                                Label = "McAfee SecurityCenter",
                                StartMenuLinkRegex = @"McAfee (Security\s*Center|Total.*Protection)",
                                Types =
                                    new List<SecurityProductType> {SecurityProductType.Firewall}
                            },
                        new SecurityStartMenuLinkDefinition
                            {
                                ProductRegex = @"F-Secure",
                                Label = "F-Secure",
                                StartMenuLinkRegex = @"F-Secure.*(Anti.*irus|Client Security)",
                                Types =
                                    new List<SecurityProductType>
                                        {
                                            SecurityProductType.AntiSpyware,
                                            SecurityProductType.AntiVirus
                                        }
                            },
                        new SecurityStartMenuLinkDefinition
                            {
                                ProductRegex = @"F-Secure",
                                Label = "F-Secure",
                                StartMenuLinkRegex = @"F-Secure.*(Client Security|Internet Security)",
                                Types =
                                    new List<SecurityProductType> {SecurityProductType.Firewall}
                            },
                        new SecurityStartMenuLinkDefinition
                            {
                                ProductRegex = @"Norton Internet",
                                StartMenuLinkRegex = @"^Norton Internet Security(\s*\d*)*\.[Ll][Nn][Kk]",
                                Types =
                                    new List<SecurityProductType>
                                        {
                                            SecurityProductType.AntiSpyware,
                                            SecurityProductType.AntiVirus,
                                            SecurityProductType.Firewall
                                        }
                            },
                        new SecurityStartMenuLinkDefinition
                            {
                                ProductRegex = @"Norton Antivirus",
                                StartMenuLinkRegex = @"^Norton Anti.irus",
                                Types =
                                    new List<SecurityProductType>
                                        {
                                            SecurityProductType.AntiSpyware,
                                            SecurityProductType.AntiVirus
                                        }
                            },
                        new SecurityStartMenuLinkDefinition
                            {
                                ProductRegex = @"Norton 360",
                                StartMenuLinkRegex = @"^Norton 360",
                                Types =
                                    new List<SecurityProductType>
                                        {
                                            SecurityProductType.AntiSpyware,
                                            SecurityProductType.AntiVirus,
                                            SecurityProductType.Firewall
                                        }
                            },                           
                        new SecurityStartMenuLinkDefinition
                            {
                                ProductRegex = @"CA Anti-Virus",
                                Label = "Computer Associates",
                                StartMenuLinkRegex = @"CA (Anti-Virus|Security Center)",
                                Types =
                                    new List<SecurityProductType>
                                        {
                                            SecurityProductType.AntiSpyware,
                                            SecurityProductType.AntiVirus
                                        }
                            },
                        new SecurityStartMenuLinkDefinition
                            {
                                ProductRegex = @"CA Anti-Virus",
                                Label = "Computer Associates",
                                StartMenuLinkRegex = @"CA Security Center",
                                Types =
                                    new List<SecurityProductType> {SecurityProductType.Firewall}
                            },            
                        new SecurityStartMenuLinkDefinition
                            {
                                ProductRegex = @"Microsoft Security Essentials",
                                Label = "Microsoft Security Essentials",
                                StartMenuLinkRegex = @"Microsoft Security Essentials",
                                Types =
                                    new List<SecurityProductType>
                                        {
                                            SecurityProductType.AntiSpyware,
                                            SecurityProductType.AntiVirus
                                        }
                            },
                        new SecurityStartMenuLinkDefinition
                            {
                                ProductRegex = @"AVG",
                                Label = "AVG",
                                StartMenuLinkRegex = @"AVG",
                                ExecutableRegex = @"avgui.exe",
                                Types =
                                    new List<SecurityProductType>
                                        {
                                            SecurityProductType.AntiSpyware,
                                            SecurityProductType.AntiVirus
                                        }
                            },
                        new SecurityStartMenuLinkDefinition
                            {
                                ProductRegex = @"AVG",
                                Label = "AVG Firewall",
                                StartMenuLinkRegex = @"AVG",
                                ExecutableRegex = @"avgui.exe",
                                Types =
                                    new List<SecurityProductType> {SecurityProductType.Firewall}
                            },
                        new SecurityStartMenuLinkDefinition
                            {
                                ProductRegex = @"PC Tools Internet Security",
                                Label = "PC Tools Internet Security",
                                StartMenuLinkRegex = @"PC Tools Internet Security\.[Ll][Nn][Kk]",
                                Types =
                                    new List<SecurityProductType> {SecurityProductType.AntiSpyware}
                            },
                        new SecurityStartMenuLinkDefinition
                            {
                                ProductRegex = @"^Internet Security",
                                StartMenuLinkRegex = @"PC Tools Internet Security\.[Ll][Nn][Kk]",
                                Types =
                                    new List<SecurityProductType>
                                        {
                                            SecurityProductType.AntiVirus,
                                            SecurityProductType.Firewall
                                        }
                            },
                        new SecurityStartMenuLinkDefinition
                            {
                                ProductRegex = @"",
                                StartMenuLinkRegex = @"",
                                ExecutableRegex = @"Kingsoft\\Kingsoft Antivirus\\kismain.exe",
                                Types =
                                    new List<SecurityProductType>
                                        {
                                            SecurityProductType.AntiVirus
                                        }
                            },
                        new SecurityStartMenuLinkDefinition
                            {
                                ProductRegex = @"Zone",
                                Label = "Zone Alarm",
                                StartMenuLinkRegex = @"^ZoneAlarm Security",
                                Types =
                                    new List<SecurityProductType> {SecurityProductType.Firewall}
                            },
                    };
        }
    }
}
