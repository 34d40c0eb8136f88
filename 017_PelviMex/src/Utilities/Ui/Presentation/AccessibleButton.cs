/*
 * Extends the standard button with a high-contrast flag, twelve optional brushes for its disabled,
 * hover, pressed and focused looks, and a tooltip property that wraps plain content. The brushes
 * are plain dependency properties that this class's own code never reads, so setting them changes
 * nothing unless something else reads them. The tooltip property is the only member with logic of
 * its own.
 */
using System.Windows;
using System.Windows.Media;
using PelviMex.CustomControls;

namespace PelviMex.Utilities.Ui.Presentation
{
    public class AccessibleButton : System.Windows.Controls.Button
    {
        /// <summary>
        /// Defaults to true, so a button that never sets the flag counts as high contrast. Being a
        /// dependency property, it can be set from styles or bindings.
        /// </summary>
        public static readonly DependencyProperty IsHighContrastProperty =
            DependencyProperty.Register("IsHighContrast", typeof(bool), typeof(AccessibleButton), new UIPropertyMetadata(true));

        public bool IsHighContrast
        {
            get { return (bool)GetValue(IsHighContrastProperty); }
            set { SetValue(IsHighContrastProperty, value); }
        }

        /// <summary>
        /// The three disabled-state brushes are registered without metadata, so each reads null
        /// until a value is assigned.
        /// </summary>
        public static readonly DependencyProperty DisabledBorderBrushProperty =
            DependencyProperty.Register("DisabledBorderBrush", typeof(Brush), typeof(AccessibleButton));

        public Brush DisabledBorderBrush
        {
            get { return (Brush)GetValue(DisabledBorderBrushProperty); }
            set { SetValue(DisabledBorderBrushProperty, value); }
        }

        public static readonly DependencyProperty DisabledForegroundProperty =
            DependencyProperty.Register("DisabledForeground", typeof(Brush), typeof(AccessibleButton));

        public Brush DisabledForeground
        {
            get { return (Brush)GetValue(DisabledForegroundProperty); }
            set { SetValue(DisabledForegroundProperty, value); }
        }

        public static readonly DependencyProperty DisabledBackgroundProperty =
            DependencyProperty.Register("DisabledBackground", typeof(Brush), typeof(AccessibleButton));

        public Brush DisabledBackground
        {
            get { return (Brush)GetValue(DisabledBackgroundProperty); }
            set { SetValue(DisabledBackgroundProperty, value); }
        }

        /// <summary>
        /// The hover brushes follow the same pattern: their default is null, each instance stores
        /// its own value, and nothing in this class consults them.
        /// </summary>
        public static readonly DependencyProperty HoverBackgroundProperty =
            DependencyProperty.Register("HoverBackground", typeof(Brush), typeof(AccessibleButton));

        public Brush HoverBackground
        {
            get { return (Brush)GetValue(HoverBackgroundProperty); }
            set { SetValue(HoverBackgroundProperty, value); }
        }
        public static readonly DependencyProperty HoverBorderBrushProperty =
            DependencyProperty.Register("HoverBorderBrush", typeof(Brush), typeof(AccessibleButton));

        public Brush HoverBorderBrush
        {
            get { return (Brush)GetValue(HoverBorderBrushProperty); }
            set { SetValue(HoverBorderBrushProperty, value); }
        }

        public static readonly DependencyProperty HoverForegroundProperty =
            DependencyProperty.Register("HoverForeground", typeof(Brush), typeof(AccessibleButton));

        public Brush HoverForeground
        {
            get { return (Brush)GetValue(HoverForegroundProperty); }
            set { SetValue(HoverForegroundProperty, value); }
        }

        /// <summary>
        /// The pressed-state brushes likewise default to null and are only stored here.
        /// </summary>
        public static readonly DependencyProperty PressedBackgroundProperty =
            DependencyProperty.Register("PressedBackground", typeof(Brush), typeof(AccessibleButton));

        public Brush PressedBackground
        {
            get { return (Brush)GetValue(PressedBackgroundProperty); }
            set { SetValue(PressedBackgroundProperty, value); }
        }
        public static readonly DependencyProperty PressedBorderBrushProperty =
            DependencyProperty.Register("PressedBorderBrush", typeof(Brush), typeof(AccessibleButton));

        public Brush PressedBorderBrush
        {
            get { return (Brush)GetValue(PressedBorderBrushProperty); }
            set { SetValue(PressedBorderBrushProperty, value); }
        }
        public static readonly DependencyProperty PressedForegroundProperty =
            DependencyProperty.Register("PressedForeground", typeof(Brush), typeof(AccessibleButton));

        public Brush PressedForeground
        {
            get { return (Brush)GetValue(PressedForegroundProperty); }
            set { SetValue(PressedForegroundProperty, value); }
        }

        /// <summary>
        /// The focus brushes complete the set. They are null by default and are read nowhere in
        /// this class.
        /// </summary>
        public static readonly DependencyProperty FocusBackgroundProperty =
            DependencyProperty.Register("FocusBackground", typeof(Brush), typeof(AccessibleButton));

        public Brush FocusBackground
        {
            get { return (Brush)GetValue(FocusBackgroundProperty); }
            set { SetValue(FocusBackgroundProperty, value); }
        }
        public static readonly DependencyProperty FocusBorderBrushProperty =
            DependencyProperty.Register("FocusBorderBrush", typeof(Brush), typeof(AccessibleButton));

        public Brush FocusBorderBrush
        {
            get { return (Brush)GetValue(FocusBorderBrushProperty); }
            set { SetValue(FocusBorderBrushProperty, value); }
        }

        public static readonly DependencyProperty FocusForegroundProperty =
            DependencyProperty.Register("FocusForeground", typeof(Brush), typeof(AccessibleButton));

        public Brush FocusForeground
        {
            get { return (Brush)GetValue(FocusForegroundProperty); }
            set { SetValue(FocusForegroundProperty, value); }
        }

        /// <summary>
        /// This hides the base ToolTip rather than overriding it, so only assignments made through
        /// an AccessibleButton-typed reference pass through this setter. Code that holds the button
        /// as a FrameworkElement sets the base property directly and gets no wrapping. After a
        /// wrapped set, the getter returns the StyledToolTip, not the value that was assigned.
        /// </summary>
        new public object ToolTip
        {
            get
            {
                return base.ToolTip;
            }

            set
            {
                // Null and values whose string form is empty both clear the tooltip. For example,
                // an object whose ToString returns an empty string yields no tooltip at all.
                if(value != null && !string.IsNullOrEmpty(value.ToString()))
                {
                    // Unlike the text block and text box versions, there is no pass-through for a
                    // value that is already a StyledToolTip. That value also becomes the Content
                    // of a new StyledToolTip built with this button.
                    base.ToolTip = new StyledToolTip(this) { Content = value };
                }
                else
                {
                    base.ToolTip = null;
                }
            }
        }

    }
}
