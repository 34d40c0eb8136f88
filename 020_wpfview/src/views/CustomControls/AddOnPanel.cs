/*
 * A fixed-size content control that shows one add-on message as a tile, mirrors its content into a
 * VisualBrush on Rectangle, tracks horizontal swipes, and reports the message as viewed once it
 * has been shown for a set time. SetTemplate builds the content through the view controller, adds
 * corner curl images for new messages, and returns RedrawTemplate for later updates. Show starts a
 * one-shot timer of MESSAGE_VIEWED_INTERVAL seconds; if Hide or Dispose does not cancel it first,
 * the panel runs its tagged viewed action, clears IsNew and hides the curls. Mouse press, move and
 * release handlers share fields that become a swipe speed raised through Swipe.
 */
namespace wpfview.views.CustomControls
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Media.Animation;
    using System.Windows.Media.Effects;
    using System.Windows.Shapes;
    using PelviMex;
    using PelviMex.AddOn;
    using meldanix.controllers;
    using PelviMex.GAPI;
    using meldanix.models.messages;
    using meldanix.models.properties;
    using PelviMex.Utilities;
    using wpfview.models.properties;
    using PelviMex.View;

    public class AddOnPanel : ContentControl, IViewContainer, IDisposable
    {
        /// <summary>
        /// Cached in milliseconds and shared by all panels; the setting is read only on first use.
        /// </summary>
        private static int? timerInterval = null;
        /// <summary>
        /// Painted with a VisualBrush of the content, so it shows a live copy of the panel; its
        /// Fill is reset whenever Content changes.
        /// </summary>
        public Rectangle Rectangle { get; private set; }
        System.Timers.Timer timer = null;
        private Style defaultFocusStyle;

        public event SwipeEventHandler Swipe;
        public event EventHandler ContentSet;

        public string Name { get; private set; }

        public bool IsNew { get; private set; }

        /// <summary>
        /// Time of the last mouse press, used as the divisor for the swipe speed.
        /// </summary>
        private DateTime startingTime = DateTime.Now;

        public AddOnPanel(IMessageWrapper message)
        {
            IsNew = false;
            // Without a message the panel has an empty Name and no tag, so the timer never runs a
            // viewed action.
            this.Name = message == null ? "" : message.AddOnId.Id;
            IsNew = message != null && message.IsNew();
            ViewContainerType = AddOnPanelContainerType.Instance;
            this.Height = 277d;
            this.Width = 453d;
            Rectangle = new Rectangle { Width = this.Width, Height = this.Height };
            // The panel starts hidden; Show makes it visible.
            this.Visibility = Visibility.Hidden;
            // Kept so OnLostFocus can restore the focus style that Show removes.
            this.defaultFocusStyle = this.FocusVisualStyle;
            if (message != null)
                this.Tag = ElementTagHelper.CreateFromElement((new ElementTagWithAction(message.GetViewedAction(true))), this, UIElementSignificance.Container);
        }

        /// <summary>
        /// Wraps an existing user control without a message, so IsNew is false and no curls or
        /// viewed action apply.
        /// </summary>
        public AddOnPanel(System.Windows.Controls.UserControl content) : this((IMessageWrapper)null)
        {
            this.Content = content;
            content.Height = this.Height;
            content.Width = this.Width;
            this.Rectangle.Fill = new VisualBrush(Content as Visual);
        }

        public void SetActionItem(IActionItem actionItem)
        {
            this.SetView(actionItem);
        }

        public Action<IViewTemplateData> SetTemplate(IViewTemplateData templateData)
        {
            IViewTemplate template = templateData.TemplateType.GetConstructor(new Type[0]).Invoke(null) as IViewTemplate;
            if (template == null)
                throw new Exception("Unable to resolve template type provided by IViewTemplateData");
            // Content is created through the view controller; ContentSet is raised only on this
            // first build, not on redraws.
            MainController.Instance.ViewController.Invoke(new Action<object[]>((ignored) =>
            {
                Content = template.CreateUIElement(templateData);
                // Curls are added before sizing, and only to Grid content of a new message.
                AddCurls();
                (Content as FrameworkElement).Height = this.Height;
                (Content as FrameworkElement).Width = this.Width;
                this.Rectangle.Fill = new VisualBrush(Content as Visual);
                OnContentSet();
            }), false);
            return new Action<IViewTemplateData>(RedrawTemplate);
        }

        private void OnContentSet()
        {
            if (this.ContentSet != null)
                this.ContentSet(this, new EventArgs());
        }

        public void SetView(IView view)
        {
        }

        public IViewContainerType ViewContainerType { get; private set; }

        void RedrawTemplate(IViewTemplateData templateData)
        {
            if (MainController.Instance.ExitInitiated)
                return;
            if (MainController.Instance.InvokeRequired)
            {
                MainController.Instance.Invoke(
                    () => ThreadSafeRedrawTemplate(templateData));
            }
            else
                ThreadSafeRedrawTemplate(templateData);
        }

        void ThreadSafeRedrawTemplate(IViewTemplateData templateData)
        {
            var template = templateData.TemplateType.GetConstructor(new Type[0]).Invoke(null) as IViewTemplate;
            if (template == null)
                throw new Exception("Unable to resolve template type provided by IViewTemplateData");
            Content = template.CreateUIElement(templateData);
            AddCurls();
            (Content as FrameworkElement).Height = this.Height;
            (Content as FrameworkElement).Width = this.Width;
            this.Rectangle.Fill = new VisualBrush(Content as Visual);
        }

        protected virtual void AddCurls()
        {
            // The timer clears IsNew, so a redraw after the interval adds no curls.
            if (this.IsNew && Content is Grid)
            {
                leftCurl = new Image { Source = ImageManager.GetImage("jaldalix\\home\\curl_left"), HorizontalAlignment = HorizontalAlignment.Left, VerticalAlignment = VerticalAlignment.Top, Height = 45, Width = 40, Margin = new Thickness(3) };
                rightCurl = new Image { Source = ImageManager.GetImage("jaldalix\\home\\curl_right"), HorizontalAlignment = HorizontalAlignment.Right, VerticalAlignment = VerticalAlignment.Top, Height = 45, Width = 40, Margin = new Thickness(3) };
                (Content as Grid).Children.Add(leftCurl);
                (Content as Grid).Children.Add(rightCurl);
            }
        }

        protected override void OnLostFocus(RoutedEventArgs e)
        {
            this.FocusVisualStyle = this.defaultFocusStyle;
            base.OnLostFocus(e);
        }
        
        public void Show()
        {
            // Cancelling first means calling Show again restarts the countdown instead of leaving
            // two timers running.
            this.CancelTimer();
            this.timer = new System.Timers.Timer(TimerInterval);
            // One-shot, so the viewed action runs at most once per Show.
            this.timer.AutoReset = false;
            this.timer.Elapsed += this.OnTimerElapsed;
            this.timer.Start();
            this.Visibility = Visibility.Visible;
            // The focus visual is hidden while the panel takes focus on show and comes back in
            // OnLostFocus.
            this.FocusVisualStyle = null;
            this.Focus();
        }

        public void Hide()
        {
            this.CancelTimer();
            this.Visibility = Visibility.Hidden;
        }

        static int TimerInterval
        {
            get
            {
                if (timerInterval == null)
                {
                    // The setting is in seconds; for example 3 becomes 3000 ms.
                    timerInterval = AppSetting.MESSAGE_VIEWED_INTERVAL.IntValue * 1000;
                }
                return timerInterval.Value;
            }
        }

        private void OnTimerElapsed(Object sender, System.Timers.ElapsedEventArgs e)
        {
            // Elapsed fires off the UI thread, so the state and visibility changes are marshalled
            // through the main controller.
            MainController.Instance.Invoke(new ExecuteOperationDelegate(() =>
            {
                if (!string.IsNullOrEmpty(this.Name))
                {
                    IsNew = false;
                    ElementTagHelper.ExecuteActionOfTaggedElement(this);
                }
                if (this.rightCurl != null)
                    this.rightCurl.Visibility = Visibility.Hidden;
                if (this.leftCurl != null)
                    this.leftCurl.Visibility = Visibility.Hidden;
            }));
        }

        private void CancelTimer()
        {
            if (this.timer != null)
            {
                // The timer is disabled and detached before disposal so a pending tick does not
                // reach this panel.
                this.timer.Enabled = false;
                this.timer.Elapsed -= this.OnTimerElapsed;
                timer.Dispose();
                this.timer = null;
            }
        }

        protected override void OnMouseLeave(MouseEventArgs e)
        {
            // Leaving the panel with the button down ends the gesture the same way a release does.
            if (this.isMouseDown)
            {
                this.isMouseDown = false;
                this.OnSwipe();
            }
            base.OnMouseLeave(e);
        }

        protected override void OnPreviewMouseUp(MouseButtonEventArgs e)
        {
            if (this.isMouseDown)
            {
                this.isMouseDown = false;
                this.OnSwipe();
            }
            base.OnPreviewMouseUp(e);
        }

        protected virtual void OnSwipe()
        {
            // Speed is four times the leftward distance per millisecond: a 100-pixel drag left in
            // 200 ms gives 4 * 100 / 200 = 2; a drag to the right gives a negative value, and
            // anything under 1 in size, such as less than 50 pixels in 200 ms, raises no event.
            double a = 4.0 * (startingX - lastX) / (DateTime.Now - startingTime).TotalMilliseconds;
            if (Math.Abs(a) >= 1 && this.Swipe != null)
                this.Swipe(this, new SwipeEventArgs((int)a));
        }

        bool isMouseDown;
        double startingX = 0;
        double lastX = 0;

        protected override void OnPreviewMouseMove(MouseEventArgs e)
        {
            if (this.isMouseDown)
            {
                // Only the latest X is kept; points in between do not affect the speed.
                this.lastX = e.GetPosition(this).X;
            }
            base.OnPreviewMouseMove(e);
        }

        protected override void OnPreviewMouseDown(MouseButtonEventArgs e)
        {
            this.isMouseDown = true;
            this.startingX = e.GetPosition(this).X;
            this.lastX = startingX;
            this.startingTime = DateTime.Now;
            base.OnPreviewMouseDown(e);
        }

        protected override void OnMouseEnter(MouseEventArgs e)
        {
            // Entering with the left button held starts a new gesture at the entry point, so a
            // drag that began elsewhere can still swipe this panel.
            if (e.LeftButton == MouseButtonState.Pressed)
                this.OnPreviewMouseDown(new MouseButtonEventArgs(e.MouseDevice, e.Timestamp, MouseButton.Left));
            base.OnMouseEnter(e);
        }

        Image leftCurl, rightCurl;


        public void Dispose()
        {
            // Disposal only stops the viewed timer.
            this.CancelTimer();
        }
    }

    /// <summary>
    /// Number carries the signed swipe speed from OnSwipe, positive for a leftward drag.
    /// </summary>
    public class SwipeEventArgs : EventArgs
    {
        public readonly int Number;

        public SwipeEventArgs(int number)
        {
            this.Number = number;
        }
    }
}
