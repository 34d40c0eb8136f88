/*
 * Builds a navigation radio button that carries title, description and subtitle text. Once loaded,
 * it shows a StyledToolTip with that text whenever a text block in its template is cut off. The
 * text setters and the Loaded handler attached by Initialize all funnel into SetOrUpdateTooltip.
 * Its MouseMove handler forwards mouse movement to the nearest enclosing ScrollViewer.
 */
namespace PelviMex.CustomControls
{
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using PelviMex.Utilities.Ui.Presentation;
    using PelviMex.View;

    public class NavigationButton : RadioButton
    {
        public static readonly DependencyProperty TitleProperty = DependencyProperty.Register("Title", typeof(string), typeof(NavigationButton), new UIPropertyMetadata(""));
        public static readonly DependencyProperty DescriptionProperty = DependencyProperty.Register("Description", typeof(string), typeof(NavigationButton), new UIPropertyMetadata(""));
        public static readonly DependencyProperty SubTitleProperty = DependencyProperty.Register("SubTitle", typeof(string), typeof(NavigationButton), new UIPropertyMetadata(""));

        public static readonly DependencyProperty SubTitleVisibilityProperty = DependencyProperty.Register("SubTitleVisibility", typeof(Visibility),
            typeof(NavigationButton), new UIPropertyMetadata(Visibility.Collapsed));

        /// <summary>
        /// Only assignments through these CLR setters refresh the tooltip; bindings and XAML set
        /// the dependency property directly and skip that step.
        /// </summary>
        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set
            {
                SetValue(TitleProperty, value);
                SetOrUpdateTooltip();
            }
        }

        public string Description
        {
            get { return (string)GetValue(DescriptionProperty); }
            set
            {
                SetValue(DescriptionProperty, value);
                SetOrUpdateTooltip();
            }
        }

        public string SubTitle
        {
            get { return (string)GetValue(SubTitleProperty); }
            set
            {
                SetValue(SubTitleProperty, value);

                // A non-empty subtitle makes the subtitle visible; an empty or null one leaves
                // SubTitleVisibility as it was.
                if (!string.IsNullOrEmpty(value))
                {
                    SubTitleVisibility = Visibility.Visible;
                }

                SetOrUpdateTooltip();
            }
        }

        public Visibility SubTitleVisibility
        {
            get { return (Visibility)GetValue(SubTitleVisibilityProperty); }
            set
            {
                SetValue(SubTitleVisibilityProperty, value);
            }
        }

        /// <summary>
        /// Sets the text, then hooks Loaded so the tooltip check runs again once the control is
        /// loaded with its template in place.
        /// </summary>
        public void Initialize(string title, string description)
        {
            Title = title;
            Description = description;
            Loaded += OnLoaded;
        }

        /// <summary>
        /// Climbs FrameworkElement.Parent links from the sender to the first ScrollViewer and
        /// raises a new, unhandled MouseMove there on the primary mouse device with timestamp 0.
        /// With no ScrollViewer ancestor, nothing is raised.
        /// </summary>
        public static void OnObjOnMouseMove(object sender, MouseEventArgs args)
        {
            ScrollViewer s = null;
            while (sender != null)
            {
                var fe = sender as FrameworkElement;
                if (fe != null)
                {
                    sender = fe.Parent;
                }
                else
                {
                    var fce = sender as FrameworkContentElement;
                    sender = fce != null ? fce.Parent : null;
                }

                if (sender is ScrollViewer)
                {
                    s = sender as ScrollViewer;
                    break;
                }
            }

            if (s == null)
            {
                return;
            }

            var new_args = new MouseEventArgs(Mouse.PrimaryDevice, 0);
            new_args.RoutedEvent = MouseMoveEvent;
            new_args.Handled = false;
            s.RaiseEvent(new_args);
        }

        private void OnLoaded(object sender, RoutedEventArgs routedEventArgs)
        {
            SetOrUpdateTooltip();
            MouseMove -= OnObjOnMouseMove;
            MouseMove += OnObjOnMouseMove;
        }

        /// <summary>
        /// Sets a tooltip only when TextBlockUtility.IsContentTrimmed reports some
        /// AccessibleTextBlock in the template as trimmed; otherwise any earlier tooltip stays.
        /// Trim drops the line break left by an empty subtitle, e.g. an empty subtitle and
        /// description Scan give Scan.
        /// </summary>
        protected void SetOrUpdateTooltip()
        {
            if (this.GetElementsInTemplate<AccessibleTextBlock>().Any(TextBlockUtility.IsContentTrimmed))
            {
                ToolTip = StyledToolTip.CreateWithTitleAndDescription(Title, (SubTitle + System.Environment.NewLine + Description).Trim(), this);
            }
        }

        /// <summary>
        /// Hides the base ToolTip for code that uses a NavigationButton reference. A StyledToolTip
        /// passes through, other values with non-empty text are wrapped in a StyledToolTip as its
        /// content, and null or empty text clears the tooltip.
        /// </summary>
        public new object ToolTip
        {
            get
            { return base.ToolTip; }
            set
            {
                if (value is StyledToolTip)
                {
                    base.ToolTip = value;
                }
                else
                {
                    var tip = (value != null && !string.IsNullOrEmpty(value.ToString())) ? new StyledToolTip(this) { Content = value } : null;
                    base.ToolTip = tip;
                }
            }
        }
    }
}
