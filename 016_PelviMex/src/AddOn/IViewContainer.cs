/*
 * A container that accepts an action item, a view and template data; SetTemplate returns a
 * callback that itself takes template data.
 */
using System;

namespace PelviMex.AddOn
{
    public interface IViewContainer
    {
        IViewContainerType ViewContainerType { get; }

        void SetActionItem(IActionItem actionItem);
        void SetView(IView view);
        Action<IViewTemplateData> SetTemplate(IViewTemplateData templateData);

    }
}
