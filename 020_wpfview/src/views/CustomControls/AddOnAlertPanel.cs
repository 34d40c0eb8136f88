/*
 * A fixed-size grid that shows one add-on message as an alert, with a close image overlaid at its
 * top right corner. The constructor picks the critical or normal container type and tags the panel
 * with the message's viewed action and the close image with a close subpage action. SetTemplate
 * builds the content on the main controller and returns RedrawTemplate, which later rebuilds the
 * children for new template data. Closing by click or by Enter sets a dismiss flag for the message
 * id, runs the panel's tagged action when it has a name, and raises Close.
 */
namespace wpfview.views.CustomControls
{
    using PelviMex;
    using PelviMex.AddOn;
    using meldanix.controllers;
    using PelviMex.GAPI;
    using meldanix.models.messages;
    using meldanix.models.properties;
    using PelviMex.Actions;
    using meldanix.controllers.actions.pagenav;
    using System;
    using System.Linq;
    using System.Windows;
    using System.Windows.Input;
    using System.Windows.Controls;
    using PelviMex.View;
    using meldanix.controllers.tonopah;
    using wpfview.models.properties;

    public class AddOnAlertPanel : Grid, IViewContainer
    {
        private Image CloseButton;

        public event EventHandler Close;

        public string Name { get; private set; }

        public AddOnAlertPanel(bool critical, IMessageWrapper message)
        {
            // Name holds the add-on id; it keys the dismiss flag and decides whether OnClose runs
            // the viewed action.
            this.Name = message.AddOnId.Id;
            if (critical)
                ViewContainerType = AddOnCriticalAlertPanelContainerType.Instance;
            else
                ViewContainerType = AddOnPanelContainerType.Instance;
            Height = 277d;
            Width = 453d;

            // The negative top and right margins push the image 10 units past the grid's corner so
            // it overlaps the edge.
            CloseButton = new Image
            {
                HorizontalAlignment = HorizontalAlignment.Right,
                VerticalAlignment = VerticalAlignment.Top,
                Width = 34,
                Height = 33,
                Margin = new Thickness(0, -10, -10, 0),
                Cursor = Cursors.Hand,
                Focusable = true,
                Source = ImageManager.GetImage("jaldalix\\alert_close"),
                Name = "CloseButton"
            };
            CloseButton.MouseLeftButtonDown += OnCloseMouseLeftButtonDown;
            CloseButton.KeyDown += this.CloseButton_KeyDown;

            this.Tag = ElementTagHelper.CreateFromElement((new ElementTagWithAction(message.GetViewedAction(true))), this, UIElementSignificance.Container);
            this.CloseButton.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new SubpageSimple(this.CloseButton.Name, SubpageUpdates.Close)), this.CloseButton);
        }

        private void CloseButton_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter works because the image is focusable; unlike a click, this path does not run
            // the close button's own tagged action first.
            if (e.Key == Key.Enter)
                this.CloseAlert();
        }

        private void OnCloseMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Runs the close subpage action tagged on the image, then dismisses the alert.
            ElementTagHelper.ExecuteActionOfTaggedElement(CloseButton);
            CloseAlert();
        }

        private void CloseAlert()
        {
            // The dismissal lasts CriticalMessageDismissDays days, whether or not the panel was
            // built as critical.
            DismissFlag.SetForNumberOfDays(this.Name, TonopahSettings.Get.CriticalMessageDismissDays);
            this.OnClose(null, null);
        }

        private void OnClose(object sender, EventArgs e)
        {
            // With an empty Name the viewed action is skipped, but Close is still raised.
            if (!string.IsNullOrEmpty(this.Name))
                ElementTagHelper.ExecuteActionOfTaggedElement(this);
            if (this.Close != null)
                this.Close(this, new EventArgs());
        }

        public void SetActionItem(IActionItem actionItem)
        {
            this.SetView(actionItem);
        }

        public Action<IViewTemplateData> SetTemplate(IViewTemplateData templateData)
        {
            // The template type is created through its public parameterless constructor; the cast
            // gives null when the object is not an IViewTemplate, which raises the exception
            // below.
            var templateType = templateData.TemplateType.GetConstructor(new Type[0]).Invoke(null) as IViewTemplate;
            if (templateType == null)
                throw new Exception("Unable to resolve template type provided by IViewTemplateData");
            MainController.Instance.Invoke(delegate
            {
                var content = templateType.CreateUIElement(templateData);
                // Content that can close itself is routed into OnClose, which raises Close without
                // setting a dismiss flag.
                if (content is IViewCloseable)
                    (content as IViewCloseable).Close += this.OnClose;
                this.Children.Add((UIElement)content);
                // The guard stops the image being added twice; adding it after the content keeps
                // it drawn on top.
                if (!this.Children.Contains(this.CloseButton))
                    this.Children.Add(this.CloseButton);
            });
            // The caller keeps this delegate to redraw the panel later with new data.
            return new Action<IViewTemplateData>(this.RedrawTemplate);
        }

        public void SetView(IView view)
        {
        }

        public IViewContainerType ViewContainerType { get; private set; }

        void RedrawTemplate(IViewTemplateData templateData)
        {
            // Redraws are dropped once the application is exiting.
            if (MainController.Instance.ExitInitiated)
                return;
            if (MainController.Instance.InvokeRequired)
            {
                MainController.Instance.Invoke(
                    () => this.ThreadSafeRedrawTemplate(templateData));
            }
            else
                this.ThreadSafeRedrawTemplate(templateData);
        }

        void ThreadSafeRedrawTemplate(IViewTemplateData templateData)
        {
            var templateType = templateData.TemplateType.GetConstructor(new Type[0]).Invoke(null) as IViewTemplate;
            if (templateType == null)
                throw new Exception("Unable to resolve template type provided by IViewTemplateData");
            // Unsubscribing before Clear stops discarded content from still closing the panel.
            foreach (UIElement child in this.Children)
            {
                if (child is IViewCloseable)
                    (child as IViewCloseable).Close -= this.OnClose;
            }
            this.Children.Clear();
            var content = templateType.CreateUIElement(templateData);
            if (content is IViewCloseable)
                (content as IViewCloseable).Close += this.OnClose;
            this.Children.Add((UIElement)(object)content);
            // The close image is added last again so it stays above the new content.
            this.Children.Add(this.CloseButton);
        }
    }
}
