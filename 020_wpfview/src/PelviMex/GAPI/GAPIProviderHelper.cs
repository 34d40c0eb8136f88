/*
 * Wraps a UI element and its shown text as an element info for the GUI automation interface.
 * CreateUIElementInfo is the only way to create one. The nested ElementInfo reads the element's
 * tagged action once, at construction, then answers every query from that action and the text, and
 * serves as its own single description and description type.
 */
using System.Collections.Generic;
using System.Linq;
using PelviMex.Actions;
using PelviMex.View;

namespace PelviMex.GAPI
{
    /// <summary>
    /// Builds the element infos that the GUI automation interface is told of: an element's name, its tagged action
    /// and its shown text. No automation client attaches (see GAPIProvider), so no bounds are measured.
    /// </summary>
    public static class GAPIProviderHelper
    {
        public static IUIElementInfo2 CreateUIElementInfo(object element, string text)
        {
            return new ElementInfo(element, text);
        }

        private class ElementInfo : UIElementInfo, IUIElementInfo2, IDescription, IDescriptionType
        {
            private readonly IAction action;

            public ElementInfo(object element, string text)
                : base(element)
            {
                Text = text;
                // This may be null when the element carries no action; Actions handles that case.
                action = ElementTagHelper.IActionFromTaggedElement(element);
            }

            public string UIPath
            {
                // The path joins the names along the chain returned by GetSignificantParentChain,
                // with "/" between them.
                get { return string.Join("/", GetSignificantParentChain(this).Select(info => info.Name)); }
            }

            public IEnumerable<IAction> Actions
            {
                // Yields zero actions or one.
                get { return action == null ? new IAction[0] : new[] { action }; }
            }

            public IPositionedRectangle Bounds
            {
                get { return null; }
            }

            public IEnumerable<IEnumerable<IAction>> ActionSequencesToMakeUseable
            {
                // Always empty, so no action sequence is ever offered to make the element usable.
                get { return new IEnumerable<IAction>[0]; }
            }

            public IEnumerable<IDescription> Descriptions
            {
                get { return new IDescription[] { this }; }
            }

            public IDescriptionType Type
            {
                get { return this; }
            }

            public string Text { get; private set; }

            public bool IsLocalized
            {
                // The text is reported as localized in every case, because it is the text the UI
                // shows.
                get { return true; }
            }
        }
    }
}
