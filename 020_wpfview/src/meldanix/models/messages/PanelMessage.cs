using System;
using System.Collections.Generic;
using meldanix.controllers.actions.utility;

namespace meldanix.models.messages
{
    /// <summary>A label (first) and the command its button launches (second).</summary>
    public class PanelMessageButton
    {
        public string first;
        public string second;
    }

    /// <summary>A message the home page shows in a panel: its text, image, buttons and alert level.</summary>
    public class PanelMessage
    {
        public PanelMessage()
        {
            Buttons = new List<PanelMessageButton>();
            IsNew = true;
        }

        public string Name { get; set; }
        /// <summary>The group the message is dismissed with.</summary>
        public string Group { get; set; }
        public string Title { get; set; }
        public string Body { get; set; }
        public MessageAlertType AlertType { get; set; }
        /// <summary>The path of the background image on disk.</summary>
        public string BackgroundImage { get; set; }
        /// <summary>The loaded background image, cached by the panels.</summary>
        public object BackgroundImageObject { get; set; }
        public List<PanelMessageButton> Buttons { get; private set; }
        public DateTime ReceivedDate { get; set; }
        public bool IsNew { get; private set; }

        public void Viewed()
        {
            IsNew = false;
        }

        /// <summary>Runs a button's command: a web address or program the shell opens.</summary>
        public void Launch(string command)
        {
            if (!string.IsNullOrEmpty(command))
            {
                new LaunchWebPage(command).Execute();
            }
        }
    }
}
