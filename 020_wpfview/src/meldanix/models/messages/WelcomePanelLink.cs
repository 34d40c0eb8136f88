using System;
using System.Collections.Generic;
using meldanix.controllers.actions.utility;
using meldanix.models.properties;

namespace meldanix.models.messages
{
    /// <summary>
    /// A link the home page's welcome panel shows in turn in its footer. The links are the strings
    /// homepage.welcome.footer.link.1, .2, ... (text; "{Time}" marks the last-scan link), each with a ".target":
    /// a web address, or the id of the category whose tab it opens.
    /// </summary>
    public class WelcomePanelLink
    {
        private const string KeyPrefix = "homepage.welcome.footer.link.";

        /// <summary>Milliseconds each link stays shown.</summary>
        public const double TimerDelay = 8000;

        private static Action<string> tabNavigation;

        public string Text { get; private set; }
        public string Target { get; private set; }
        public bool IsLastScan { get { return Text.Contains("{Time}"); } }

        public static List<WelcomePanelLink> Load()
        {
            List<WelcomePanelLink> links = new List<WelcomePanelLink>();
            for (int n = 1; ; n++)
            {
                string key = KeyPrefix + n;
                string text = MeldanixLocalization.GetString(key);
                if (text == key)
                {
                    return links;
                }
                string target = MeldanixLocalization.GetString(key + ".target");
                links.Add(new WelcomePanelLink { Text = text, Target = target == key + ".target" ? "" : target });
            }
        }

        /// <summary>Sets what opens a category's tab by its id.</summary>
        public static void RegisterForTabNavigation(Action<string> selectCategory)
        {
            tabNavigation = selectCategory;
        }

        public void Launch()
        {
            if (Target.StartsWith("http", StringComparison.OrdinalIgnoreCase))
            {
                new LaunchWebPage(Target).Execute();
            }
            else if (Target.Length > 0 && tabNavigation != null)
            {
                tabNavigation(Target);
            }
        }
    }
}
