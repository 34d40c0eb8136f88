#pragma warning disable 1591

namespace PelviMex.Utilities.Ui.Presentation {
    
    
    public class AccessibleTextBlock : System.Windows.Controls.TextBlock {
        
        
        public static readonly System.Windows.DependencyProperty IsHighContrastProperty = System.Windows.DependencyProperty.Register("IsHighContrast", typeof(bool), typeof(AccessibleTextBlock), new System.Windows.UIPropertyMetadata(true));
        
        public bool IsHighContrast {
            get {
                return ((bool)(this.GetValue(IsHighContrastProperty)));
            }
            set {
                this.SetValue(IsHighContrastProperty, value);
            }
        }
    }
}

#pragma warning restore 1591
