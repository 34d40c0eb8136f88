/*
 * Keeps an expander's Tag in step with its expanded or collapsed state, describing it as a subpage
 * show or hide action, and runs that tagged action on each expand and collapse. When GAPIProvider
 * is enabled, the retag is held back until the caller-supplied completion event fires. The
 * NewEvent factory wraps a callback into an EventType handler, and the subscription delegate
 * attaches it. On completion the callback detaches itself, retags, refreshes registered elements
 * and closes the registration transaction opened when the event began. When GAPIProvider is
 * disabled, the tag is updated at once.
 */
using System;
using System.Windows;
using Odyssey.Controls;
using meldanix.controllers;
using meldanix.controllers.actions.pagenav;
using PelviMex;
using PelviMex.GAPI;
using PelviMex.View;
using wpfview.controllers.actions.pagenav;

namespace PelviMex.GAPI.Presentation
{
    /// <summary>
    /// EventType is never invoked here; instances are only created by NewEvent and passed back to
    /// the subscription delegates, so the caller picks the concrete completion handler type.
    /// </summary>
    public class ExpanderAnimatedHelper<EventType> where EventType : class
    {
        public delegate EventType NewEvent(Action toWrap);
        /// <summary>
        /// A subscribe value of true attaches the handler and false detaches it.
        /// </summary>
        public delegate void EventSubscription(bool subscribe, EventType handler);

        public ExpanderAnimatedHelper(OdcExpander expander, NewEvent newHandler, EventSubscription subscribeExpandCompleted, EventSubscription subscribeCollapseCompleted)
        {
            // Tags the expander with its initial state so it carries a tag before any event fires.
            AddTagToExpander(expander, expander.IsExpanded);

            expander.Expanded += (s, e) =>
            {
                if (GAPIProvider.IsEnabled)
                {
                    GAPIProvider.BeginRegistrationTransaction(expander, "Expanded event");
                    // Declared as null first so the lambda below can capture the variable and
                    // later detach the same handler it belongs to.
                    EventType expandCompletedHandler = null;
                    expandCompletedHandler = newHandler(() => {
                            MainController.Instance.Invoke(new ExecuteOperationDelegate(() => {
                                // Detaching first makes each handler one-shot, so every Expanded
                                // event opens and closes exactly one registration transaction.
                                subscribeExpandCompleted(false, expandCompletedHandler);
                                AddTagToExpander(expander, true);
                                AddTagToExpander(expander, true);
                                GAPIProvider.UpdateRegisteredElements();
                                GAPIProvider.EndRegistrationTransaction(expander, "Expanded event");
                            }));
                        });
                    subscribeExpandCompleted(true, expandCompletedHandler);
                }
                else
                {
                    AddTagToExpander(expander, true);
                }
                // In the enabled branch this runs before the completion callback retags, so it
                // sees the tag set before this event.
                ElementTagHelper.ExecuteActionOfTaggedElement(expander);
            };

            expander.Collapsed += (s, e) =>
            {
                if (GAPIProvider.IsEnabled)
                {
                    GAPIProvider.BeginRegistrationTransaction(expander, "Collapsed event");
                    EventType collapseCompletedHandler = null;
                    collapseCompletedHandler = newHandler(() => {
                            MainController.Instance.Invoke(new ExecuteOperationDelegate(() => {
                                subscribeCollapseCompleted(false, collapseCompletedHandler);
                                AddTagToExpander(expander, false);
                                AddTagToExpander(expander, false);
                                GAPIProvider.UpdateRegisteredElements();
                                GAPIProvider.EndRegistrationTransaction(expander, "Collapsed event");
                            }));
                        });
                    subscribeCollapseCompleted(true, collapseCompletedHandler);
                }
                else
                {
                    AddTagToExpander(expander, false);
                }
                ElementTagHelper.ExecuteActionOfTaggedElement(expander);
            };
        }

        /// <summary>
        /// The header is passed only when it is a string, otherwise null; the provider stays null
        /// unless the expander is an AddOnExpander, whose AddOn is used.
        /// </summary>
        private static void AddTagToExpander(OdcExpander expander, bool isExpanded)
        {
            ITypeProvider provider = null;
            if (expander is wpfview.views.CustomControls.Expander.AddOnExpander)
            {
                provider = (expander as wpfview.views.CustomControls.Expander.AddOnExpander).AddOn;
            }

            expander.Tag = ElementTagHelper.CreateFromAddOnAndElement(
                new ElementTagWithAction(
                    new SubpageSimple(
                        expander.Name,
                        isExpanded ? PelviMex.Actions.SubpageUpdates.ShowSubpage : PelviMex.Actions.SubpageUpdates.HideSubpage,
                        expander.Header as string)
                    ),
                provider,
                expander,
                UIElementSignificance.High
                );
        }
    }
}
