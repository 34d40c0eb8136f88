/*
 * Defines a combo box item for the hub menu that raises its own bubbling Click routed event. It
 * fires when the item is released with the left mouse button or gets Return, after the base
 * handling has run.
 */
namespace PelviMex.CustomControls
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;

    public class HubItem : ComboBoxItem
    {
        public static RoutedEvent ClickEvent =
            EventManager.RegisterRoutedEvent("Click", RoutingStrategy.Bubble, typeof(RoutedEventHandler),
                typeof(HubItem));

        /// <summary>
        /// Content must be non-null, or this throws NullReferenceException.
        /// </summary>
        public override string ToString()
        {
            return Content.ToString();
        }

        public event RoutedEventHandler Click
        {
            add { AddHandler(ClickEvent, value); }
            remove { RemoveHandler(ClickEvent, value); }
        }

        protected virtual void OnClick()
        {
            var newEventArgs = new RoutedEventArgs(ClickEvent, this);
            RaiseEvent(newEventArgs);
        }

        /// <summary>
        /// Fires on button release over the item, not on press.
        /// </summary>
        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
            OnClick();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

            if (e.Key == Key.Return)
            {
                OnClick();
            }
        }
    }
}
