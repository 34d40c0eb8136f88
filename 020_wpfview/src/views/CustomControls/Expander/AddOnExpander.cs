using System;
using System.Reflection;
using System.Windows;
using PelviMex;
using PelviMex.AddOn;
using meldanix.controllers;
using meldanix.models.properties;
using PelviMex.View;
using System.Windows.Controls;
using System.Windows.Media;

namespace wpfview.views.CustomControls.Expander
{
    public class AddOnExpander : GenericExpander, IViewContainer, IViewContainerPresentation
    {
        private IActionItem actionItem;
        private IViewTemplate viewTemplate;
        private readonly IView addOnView;

        public ITypeProvider AddOn { get; private set; }

        public event EventHandler FinishedWaiting;

        /// <summary>
        /// Initializes a new instance of the <see cref="AddOnExpander"/> class.
        /// </summary>
        /// <param name="addOn">The add on.</param>
        public AddOnExpander(ITypeProvider addOn)
        {
            ViewContainerType = AddOnExpanderContainerType.Instance;

            IsExpandable = false; // This should be set to true by a call to SetExpanderTemplate
            IsExpanded = false;
            IsEnabled = false;

            AddOn = addOn;
            Name = AddOn.ProvideType<IContextUniqueIdentification>().Name;

            addOnView = AddOn.ProvideType<IView>();
            
            Tag = ElementTagHelper.CreateFromElement(this, UIElementSignificance.ViewContainer);

            Expanded += (a, b) =>
            {
                if (IsVisible)
                {
                    OnViewableChanged(true);
                }
            };

            Collapsed += (a, b) =>
            {
                OnViewableChanged(false);
            };
        }

        public void OnViewableChanged(bool isViewable)
        {
            if (addOnView != null)
            {
                addOnView.OnViewableChanged(this, isViewable);
            }
        }

        /// <summary>
        /// View Container Type
        /// </summary>
        public IViewContainerType ViewContainerType { get; private set; }
        
        /// <summary>
        /// Sets the action item.
        /// </summary>
        /// <param name="actionItem">The action item.</param>
        public void SetActionItem(IActionItem actionItem)
        {
            this.actionItem = actionItem;

            actionItem.StatusChanged += actionItem_StatusChanged;

            InvokeOnMainThread(() =>
            {
                SetStatusAndView(actionItem);
            }, true);
        }

        /// <summary>
        /// Sets the status and view.
        /// </summary>
        /// <param name="actionItem">The action item.</param>
        private void SetStatusAndView(IActionItem actionItem)
        {
            SetStatus(actionItem.Status);
            SetView(actionItem);
        }

        /// <summary>
        /// Sets the view.
        /// </summary>
        /// <param name="view">The view.</param>
        public void SetView(IView view)
        {
            // Views change as status change. We only want to adjust the header on it
            if (view is ILabeled)
            {
                InvokeOnMainThread(() =>
                {
                    SetHeader(view);
                }, true);
            }
        }

        /// <summary>
        /// Sets the header.
        /// </summary>
        /// <param name="view">The view.</param>
        private void SetHeader(IView view)
        {
            if (!(view is ILabeled))
            {
                return;
            }

            Header = ((ILabeled)view).Label;
        }

        private void OnFinishedWaiting()
        {
            if (FinishedWaiting != null)
            {
                FinishedWaiting(this, new EventArgs());
            }
        }


        /// <summary>
        /// Handles the StatusChanged event of the actionItem control.
        /// </summary>
        /// <param name="addOn">The add on.</param>
        /// <param name="status">The status.</param>
        private void actionItem_StatusChanged(object addOn, ActionItemStatus status)
        {
            InvokeOnMainThread(() =>
            {
                SetStatus(actionItem.Status);
            }, false);
        }

        /// <summary>
        /// Sets the expander template.
        /// </summary>
        /// <param name="templateData">The template data.</param>
        private void SetExpanderTemplate(IViewTemplateData templateData)
        {
            lock (templateData)
            {
                if (templateData.AlreadyDrawn)
                {
                    return;
                }

                ConstructorInfo ci = templateData.TemplateType.GetConstructor(new Type[] { });

                if (ci == null)
                {
                    //template not correctly created, return early
                    return;
                }

                //set already drawn to true as soon as possible to prevent redraw request overlaps
                templateData.AlreadyDrawn = true;

                viewTemplate = ci.Invoke(null) as IViewTemplate;

                if (viewTemplate == null)
                {
                    throw new Exception("Unable to resolve template type provided by IViewTemplateData");
                }

                Content = viewTemplate.CreateUIElement(templateData);

                IsExpandable = true;
                IsEnabled = true;
            }
        }

        /// <summary>
        /// Sets the template.
        /// </summary>
        /// <param name="templateData">The template data.</param>
        /// <returns></returns>
        public Action<IViewTemplateData> SetTemplate(IViewTemplateData templateData)
        {
            InvokeOnMainThread(() =>
            {
                SetExpanderTemplate(templateData);
            }, true);
            return RedrawTemplate;
        }

        private void RedrawTemplate(IViewTemplateData templateData)
        {
            if (MainController.Instance.ExitInitiated)
            {
                return;
            }
            if (MainController.Instance.InvokeRequired)
            {
                MainController.Instance.ViewController.QueueAsynchronousProcess(() =>
                {
                    ThreadSafeRedrawTemplate(templateData);
                });
            }
            else
            {
                ThreadSafeRedrawTemplate(templateData);
            }
        }

        private void ThreadSafeRedrawTemplate(IViewTemplateData templateData)
        {
            lock (templateData)
            {
                if (templateData.AlreadyDrawn)
                {
                    return;
                }

                //set already drawn to true as soon as possible to prevent redraw request overlaps
                templateData.AlreadyDrawn = true;

                ILabeled header = (templateData as ILabeled);
                if (header != null) Header = header.Label;

                Content = viewTemplate.CreateUIElement(templateData);
            }
        }

        /// <summary>
        /// Sets the status.
        /// </summary>
        /// <param name="newStatus">The new status.</param>
        private void SetStatus(ActionItemStatus newStatus)
        {
            bool wasJustFinishedWaiting = IsWaiting && newStatus != ActionItemStatus.Waiting;
            IsExpanded |= wasJustFinishedWaiting;

            if (wasJustFinishedWaiting)
            {
                OnFinishedWaiting();
            }

            IsWaiting = false;
            switch (newStatus)
            {
                case ActionItemStatus.Running:
                    HeaderStatusText = "";
                    break;
                case ActionItemStatus.Passed:
                    HeaderStatusText = "";
                    break;
                case ActionItemStatus.Failed:
                    HeaderStatusText = "";
                    break;
                case ActionItemStatus.Canceled:
                    HeaderStatusText = "";
                    break;
                case ActionItemStatus.Missing:
                    HeaderStatusText = "!";
                    break;
                case ActionItemStatus.Waiting:
                    IsExpanded = false;
                    IsExpandable = false;
                    IsEnabled = false;
                    IsWaiting = true;
                    if (Environment.ProcessorCount < 2)
                    {
                        Image = ImageManagerBase<ImageSource, wpfview.models.properties.ImageManagerFactory>.GetImage("circle_gray_wait");
                    }
                    break;
                case ActionItemStatus.Unknown:
                case ActionItemStatus.Skipped:
                case ActionItemStatus.OperationNotImplemented:
                case ActionItemStatus.ModuleGuideRequired:
                    // Nothing special needed to be done for these states.
                    break;
                default:
                    throw new NotImplementedException("This enumeration probably needs to be updated");
            }
        }

        /// <summary>
        /// Invokes the on main thread.
        /// </summary>
        /// <param name="toInvoke">To invoke.</param>
        /// <param name="sync">if set to <c>true</c> [sync].</param>
        private static void InvokeOnMainThread(ExecuteOperationDelegate toInvoke, bool sync)
        {
            if (MainController.Instance.InvokeRequired)
            {
                if (sync)
                {
                    MainController.Instance.ViewController.Invoke(toInvoke);
                    return;
                }
                MainController.Instance.ViewController.QueueAsynchronousProcess(toInvoke);
                return;
            }
            toInvoke();
        }

        public void SetContentControl(ContentControl content)
        {
            Content = content;

            IsExpandable = true;
            IsEnabled = true;
        }
    }
}
