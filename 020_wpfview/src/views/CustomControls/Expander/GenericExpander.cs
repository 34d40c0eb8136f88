/*
 * Extends OdcExpander so it announces when its open or close animation finishes. After the
 * template is applied, it hooks the template's animationDecorator. On each completed animation it
 * raises a direct routed event for expand or collapse, and after an expand it scrolls itself into
 * view when AutoBringIntoView is set. Only the collapse event has a public CLR event wrapper.
 */
using System.Windows;
using Odyssey.Controls;

namespace wpfview.views.CustomControls.Expander
{
    public class GenericExpander : OdcExpander
    {
        /// <summary>
        /// Direct routing means only handlers attached to this expander receive the event, with no
        /// bubbling to ancestors.
        /// </summary>
        private static readonly RoutedEvent ExpandCompletedEvent = EventManager.RegisterRoutedEvent("ExpandCompletedEvent", RoutingStrategy.Direct, typeof(RoutedEventHandler), typeof(GenericExpander));

        private static readonly RoutedEvent CollapseCompletedEvent = EventManager.RegisterRoutedEvent("CollapseCompletedEvent", RoutingStrategy.Direct, typeof(RoutedEventHandler), typeof(GenericExpander));

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // A template without an element named "animationDecorator" leaves the handler
            // unhooked, so neither completion event is raised.
            AnimationDecorator animationDecorator = Template.FindName("animationDecorator", this) as AnimationDecorator;
            if (animationDecorator != null)
            {
                animationDecorator.AnimationCompleted += AnimationCompleted;
            }
        }

        private void AnimationCompleted(object sender, System.EventArgs eventArgs)
        {
            AnimationDecorator decorator = sender as AnimationDecorator;
            if (decorator == null)
            {
                return;
            }

            // The decorator's IsExpanded state at completion decides which event is raised.
            RoutedEventArgs eventToRaise = new RoutedEventArgs(decorator.IsExpanded ? GenericExpander.ExpandCompletedEvent : GenericExpander.CollapseCompletedEvent);
            RaiseEvent(eventToRaise);
            // The scroll runs after the event, and only when the expand finished.
            if (decorator.IsExpanded && AutoBringIntoView)
            {
                BringIntoView();
            }
        }

        /// <summary>Whether the expander scrolls into view once it has opened.</summary>
        public bool AutoBringIntoView { get; set; } = true;

        public event RoutedEventHandler CollapseCompleted
        {
            add { AddHandler(CollapseCompletedEvent, value); }
            remove { RemoveHandler(CollapseCompletedEvent, value); }
        }
    }
}
