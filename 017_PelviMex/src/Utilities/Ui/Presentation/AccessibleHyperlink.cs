/*
 * A hyperlink variant that takes its style from a resource looked up through the application's
 * main window, unless the configured customer matches one fixed name. It also stores its
 * screen-reader text as the automation Name. Every constructor runs the lookup, so the style is
 * applied at creation; it is null when no application or main window exists yet.
 */
using System.Windows;
using System.Windows.Documents;

namespace PelviMex.Utilities.Ui.Presentation
{
    public class AccessibleHyperlink : Hyperlink
    {
        public AccessibleHyperlink(TextPointer start, TextPointer end)
            : base(start, end)
        {
            // Lower-casing the configured name makes the comparison ignore case on that side. For
            // the matching customer, the link keeps its default style.
            if (Core.Instance.Configuration.Customer.ToLower() != "torritix")
            {
                Style = FindResource("ToolBoxAccessibleHyperlinkStyle") as Style;
            }
        }
        public AccessibleHyperlink(Inline childInline) : base(childInline)
        {
            if (Core.Instance.Configuration.Customer.ToLower() != "torritix")
            {
                Style = FindResource("ToolBoxAccessibleHyperlinkStyle") as Style;
            }
        }

        /// <summary>
        /// Because this static method has the same name, it hides the inherited instance
        /// FindResource within this class. The constructors therefore search the main window's
        /// resources rather than the link's own tree.
        /// </summary>
        public static object FindResource(object key)
        {
            if (Application.Current == null) { return null; }
            if (Application.Current.MainWindow == null) { return null; }
            return Application.Current.MainWindow.TryFindResource(key);
        }

        public AccessibleHyperlink()
        {
            if (Core.Instance.Configuration.Customer.ToLower() != "torritix")
            {
                Style = FindResource("ToolBoxAccessibleHyperlinkStyle") as Style;
            }
        }

        public static readonly DependencyProperty IsHighContrastProperty =
            DependencyProperty.Register("IsHighContrast", typeof(bool), typeof(AccessibleHyperlink), new UIPropertyMetadata(true));

        public bool IsHighContrast
        {
            get { return (bool)GetValue(IsHighContrastProperty); }
            set { SetValue(IsHighContrastProperty, value); }
        }

        /// <summary>What screen readers read for the link, in place of its text.</summary>
        public string OverriddenContent
        {
            // The value lives in the AutomationProperties.Name attached property, so a Name set
            // there by other code is read back here too.
            get { return System.Windows.Automation.AutomationProperties.GetName(this); }
            set { System.Windows.Automation.AutomationProperties.SetName(this, value); }
        }
    }
}
