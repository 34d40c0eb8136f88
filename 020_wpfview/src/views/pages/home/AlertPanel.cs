/*
 * Shows a panel message as a dismissable alert, built on the shared home-page renderer. The base
 * constructor builds the message content, and this constructor adds a close image in the top-right
 * corner and then calls Show. Swipe, mouse handling, curls and the viewed timer are overridden to
 * do nothing here. The message is marked viewed only through OnClose, which runs after an action
 * button launches its command or after the close image records a dismiss flag. OnClose then raises
 * Close for the host.
 */
using System;
using System.Linq;
using System.Windows.Controls;
using System.Windows;
using System.Timers;
using wpfview.views.CustomControls;
using System.Windows.Input;
using meldanix.interfaces;
using HTMLConverter;
using meldanix.models.messages;
using meldanix.controllers;
using wpfview.models.properties;
using meldanix.models.properties;
using meldanix.controllers.tonopah;

namespace wpfview.views.pages.home
{
    class AlertPanel : HomePageMessageRenderer, IAlertPanel
    {
        public AlertPanel(meldanix.models.messages.PanelMessage message, double width, double height)
            :base(message, width, height)
        {
            // The negative top and right margins pull the close image partly past the content's
            // top-right corner. Inside this constructor, the local name hides the close event
            // field.
            Image close = new Image()
            {
                Source = wpfview.models.properties.ImageManager.GetImage("jaldalix\\alert_close"),
                HorizontalAlignment = HorizontalAlignment.Right,
                VerticalAlignment = VerticalAlignment.Top,
                Height = 33,
                Width = 34,
                Margin = new Thickness(0, -10, -10, 0),                
                Cursor = Cursors.Hand                
            };
            close.MouseLeftButtonDown += CloseButtonClick;
            // Spanning every row anchors the image to the top of the whole content rather than to
            // one row.
            Grid.SetRowSpan(close, Content.RowDefinitions.Count);
            Content.Children.Add(close);
            // Show makes the outer Grid visible and focuses the content. It also starts the base
            // viewed timer, but that timer's elapse does nothing here.
            Show(height);
        }
        protected override void OnTimerElapsed(Object sender, ElapsedEventArgs e)
        {
        }

        /// <summary>
        /// The base constructor calls this virtual method, so leaving it empty keeps curl images
        /// out of alerts.
        /// </summary>
        protected override void AddCurls(int row)
        {
            //do nothing
        }

        protected override void MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            //disable
        }

        protected override void PreviewMouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            //disable
        }

        protected override void OnSwipe()
        {
            //disable
        }

        protected override void PreviewMouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {
            //disable
        }

        protected override void PreviewMouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            //disable
        }

        protected override void MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            //disable
        }

        protected override void OnButtonClick(string command)
        {
            message_.Launch(command);
            OnClose();
        }
        private void CloseButtonClick(object sender,MouseButtonEventArgs e)
        {
            // The dismiss is recorded against the message group for CriticalMessageDismissDays
            // days, and only then does the panel close.
            DismissFlag.SetForNumberOfDays(message_.Group, TonopahSettings.Get.CriticalMessageDismissDays);
            OnClose();
        }
        /// <summary>
        /// Both close paths end here: the message is marked viewed, then Close subscribers are
        /// notified with this panel as sender.
        /// </summary>
        private void OnClose()
        {
            if (message_ != null)
            {
                message_.Viewed();
            }
            if (close != null)
            {
                close(this, new EventArgs());
            }
        }
        /// <summary>
        /// Reports NORMAL when there is no message.
        /// </summary>
        public MessageAlertType AlertType
        {
            get {
                if (message_ != null)
                    return message_.AlertType;
                else
                    return MessageAlertType.NORMAL;
            }
        }

        public object GetControl()
        {
            return Grid;
        }

        private EventHandler close;
        public event EventHandler Close
        {
            add { close += value; }
            remove { close -= value; }
        }
    }
}
