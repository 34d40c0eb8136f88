/*
 * Defines the colour choices for a link-panel button's status icon and the members a link-panel
 * button exposes: text, status icon, enabled, selected and alert state, visibility, and a way to
 * attach click handlers.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using PelviMex.Actions;

using meldanix.models;
using meldanix.models.messages;

namespace wpfview.views.linkpanels
{
    public enum IconColor
    {
        Blue,
        Green,
        Gray,
        Orange,
        Red,
        Yellow,
        Indeterminate,
        None
    }
    internal interface ILinkPanelButton
    {
        string TextContent { get; set; }

        IconColor StatusIconColor { get; set; }
        string StatusIconText { get; set; }
        /// <summary>
        /// Enabled state can only be set through this interface, never read back.
        /// </summary>
        bool IsEnabled { set; }
        bool Selected { get; set; }
        MessageAlertType AlertStatus { get; set; }
        Visibility Visibility { get; set; }

        void AddClickHandler(EventHandler handler);
    }
}
