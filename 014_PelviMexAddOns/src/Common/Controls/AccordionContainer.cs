using System.Collections.Generic;
using System.Windows.Controls;
using PelviMex.AddOn;

namespace PelviMex.AddOns.Common.Controls
{
    /// <summary>
    /// The home page's accordion: a section for each labeled view add-on (the messages preview, the system
    /// information, the service scripts), headed by its label, that opens on its view; opening one closes the others.
    /// </summary>
    public class AccordionContainer : StackPanel
    {
        private const string MessagesPreviewId = "PelviMex.AddOns.Pages.Messages.MessagesPreviewBarAddOn";

        private readonly List<KeyValuePair<string, Expander>> sections = new List<KeyValuePair<string, Expander>>();
        private readonly Dictionary<string, string> labels = new Dictionary<string, string>();

        /// <summary>Adds the add-on's view (<see cref="IViewElement"/>) as a section headed by its label.</summary>
        public void AddLabeledIViewAddOn(ITypeProvider addOn)
        {
            if (addOn == null)
                return;

            if (Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread)
            {
                Core.Instance.UISynchronization.QueueTask(() => AddLabeledIViewAddOn(addOn));
                return;
            }

            var id = addOn.ProvideType<IContextUniqueIdentification>().Id;
            if (Find(id) != null)
                return;

            string label;
            if (!labels.TryGetValue(id, out label))
            {
                var labeled = addOn.ProvideType<ILabeled>();
                label = labeled == null ? "" : labeled.Label;
            }

            var section = new Expander { Header = label, Content = addOn.ProvideType<IViewElement>().UIElement };
            section.Expanded += (sender, e) =>
            {
                foreach (var other in sections)
                {
                    if (other.Value != sender)
                        other.Value.IsExpanded = false;
                }
            };
            sections.Add(new KeyValuePair<string, Expander>(id, section));
            Children.Add(section);
        }

        /// <summary>Heads the section of the add-on with this id with the label.</summary>
        public void AddInfoDictionary(string id, string label)
        {
            if (Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread)
            {
                Core.Instance.UISynchronization.QueueTask(() => AddInfoDictionary(id, label));
                return;
            }

            labels[id] = label;
            var section = Find(id);
            if (section != null)
                section.Header = label;
        }

        /// <summary>
        /// The messages preview stays closed (the page opens it when there are new messages).
        /// </summary>
        public void SetMessagesVisibility()
        {
            if (Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread)
            {
                Core.Instance.UISynchronization.QueueTask(SetMessagesVisibility);
                return;
            }

            var messages = Find(MessagesPreviewId);
            if (messages != null)
                messages.IsExpanded = false;
        }

        /// <summary>Opens the add-on's section and closes the others.</summary>
        public void ExpandAddOn(ITypeProvider addOn)
        {
            if (addOn == null)
                return;

            if (Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread)
            {
                Core.Instance.UISynchronization.QueueTask(() => ExpandAddOn(addOn));
                return;
            }

            var section = Find(addOn.ProvideType<IContextUniqueIdentification>().Id);
            if (section != null)
                section.IsExpanded = true;
        }

        private Expander Find(string id)
        {
            return sections.Find(section => section.Key == id).Value;
        }
    }
}
