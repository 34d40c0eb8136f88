/*
 * Turns an add-on's view-template data into a UI element and passes it to a setter supplied by the
 * caller. It works on the UI thread and at most once for each template-data object. SetTemplate
 * draws straight away and returns the redraw method so the caller can run it again later. Each
 * redraw first moves itself onto the UI thread, then locks the data and checks its AlreadyDrawn
 * flag before building anything.
 */
using System;
using System.Windows;
using PelviMex.AddOn;
using PelviMex.View;

namespace PelviMex.Utilities.Ui.Presentation.Helpers
{
    public class ViewContainerHelper
    {
        private readonly Action<UIElement> setContentFunc;

        private readonly Action<IViewTemplateData> extraSetTemplateFunc;

        public ViewContainerHelper(Action<UIElement> setContent)
        {
            this.setContentFunc = setContent;
        }

        public ViewContainerHelper(Action<UIElement> setContent, Action<IViewTemplateData> extraSetTemplate)
            : this(setContent)
        {
            this.extraSetTemplateFunc = extraSetTemplate;
        }

        /// <summary>
        /// Once AlreadyDrawn is set, calling the returned delegate again does nothing.
        /// </summary>
        public Action<IViewTemplateData> SetTemplate(IViewTemplateData templateData)
        {
            this.RedrawTemplate(templateData);

            return this.RedrawTemplate;
        }

        private void RedrawTemplate(IViewTemplateData templateData)
        {
            // Data with no TemplateType is ignored without logging, and AlreadyDrawn stays unset.
            if (templateData == null || templateData.TemplateType == null)
            {
                return;
            }

            // When called off the UI thread, the same call is queued to the UI thread and this
            // call returns at once, so WPF elements are only built and set on the UI thread.
            if (Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread)
            {
                Core.Instance.UISynchronization.QueueTask(delegate
                {
                    RedrawTemplate(templateData);
                });
                return;
            }

            // The lock on the data object, together with the flag, means that two queued redraws
            // for the same data build the template only once.
            lock (templateData)
            {
                if (templateData.AlreadyDrawn)
                {
                    return;
                }

                // The flag is set before the template is built, so a TemplateType with no
                // parameterless constructor, or one that does not implement IViewTemplate, is not
                // tried again for the same data.
                templateData.AlreadyDrawn = true;
                var cInfo = templateData.TemplateType.GetConstructor(Type.EmptyTypes);
                if (cInfo == null)
                {
                    Log.Error("The constructorInfo of the addon's TemplateType is null!");
                    return;
                }

                var renderedTemplate = cInfo.Invoke(null) as IViewTemplate;
                if (renderedTemplate == null)
                {
                    Log.Error("Unable to resolve template type provided by IViewTemplateData");
                    return;
                }

                if (this.extraSetTemplateFunc != null)
                {
                    this.extraSetTemplateFunc(templateData);
                }

                if (this.setContentFunc != null)
                {
                    // If CreateUIElement returns something that is not a UIElement, the setter
                    // receives null.
                    var content = renderedTemplate.CreateUIElement(templateData) as UIElement;
                    this.setContentFunc(content);
                }
            }
        }

        private static readonly ILog Log = Core.Instance.GetLogger(typeof(ViewContainerHelper));
    }
}
