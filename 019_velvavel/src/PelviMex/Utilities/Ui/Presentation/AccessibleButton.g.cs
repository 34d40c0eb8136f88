#pragma warning disable 1591

namespace PelviMex.Utilities.Ui.Presentation {
    
    
    public class AccessibleButton : System.Windows.Controls.Button {
        
        
        public static readonly System.Windows.DependencyProperty IsHighContrastProperty = System.Windows.DependencyProperty.Register("IsHighContrast", typeof(bool), typeof(AccessibleButton), new System.Windows.UIPropertyMetadata(true));
        
        public static readonly System.Windows.DependencyProperty DisabledBorderBrushProperty = System.Windows.DependencyProperty.Register("DisabledBorderBrush", typeof(System.Windows.Media.Brush), typeof(AccessibleButton));
        
        public static readonly System.Windows.DependencyProperty DisabledForegroundProperty = System.Windows.DependencyProperty.Register("DisabledForeground", typeof(System.Windows.Media.Brush), typeof(AccessibleButton));
        
        public static readonly System.Windows.DependencyProperty DisabledBackgroundProperty = System.Windows.DependencyProperty.Register("DisabledBackground", typeof(System.Windows.Media.Brush), typeof(AccessibleButton));
        
        public static readonly System.Windows.DependencyProperty HoverBackgroundProperty = System.Windows.DependencyProperty.Register("HoverBackground", typeof(System.Windows.Media.Brush), typeof(AccessibleButton));
        
        public static readonly System.Windows.DependencyProperty HoverBorderBrushProperty = System.Windows.DependencyProperty.Register("HoverBorderBrush", typeof(System.Windows.Media.Brush), typeof(AccessibleButton));
        
        public static readonly System.Windows.DependencyProperty HoverForegroundProperty = System.Windows.DependencyProperty.Register("HoverForeground", typeof(System.Windows.Media.Brush), typeof(AccessibleButton));
        
        public static readonly System.Windows.DependencyProperty PressedBackgroundProperty = System.Windows.DependencyProperty.Register("PressedBackground", typeof(System.Windows.Media.Brush), typeof(AccessibleButton));
        
        public static readonly System.Windows.DependencyProperty PressedBorderBrushProperty = System.Windows.DependencyProperty.Register("PressedBorderBrush", typeof(System.Windows.Media.Brush), typeof(AccessibleButton));
        
        public static readonly System.Windows.DependencyProperty PressedForegroundProperty = System.Windows.DependencyProperty.Register("PressedForeground", typeof(System.Windows.Media.Brush), typeof(AccessibleButton));
        
        public static readonly System.Windows.DependencyProperty FocusBackgroundProperty = System.Windows.DependencyProperty.Register("FocusBackground", typeof(System.Windows.Media.Brush), typeof(AccessibleButton));
        
        public static readonly System.Windows.DependencyProperty FocusBorderBrushProperty = System.Windows.DependencyProperty.Register("FocusBorderBrush", typeof(System.Windows.Media.Brush), typeof(AccessibleButton));
        
        public static readonly System.Windows.DependencyProperty FocusForegroundProperty = System.Windows.DependencyProperty.Register("FocusForeground", typeof(System.Windows.Media.Brush), typeof(AccessibleButton));
        
        public bool IsHighContrast {
            get {
                return ((bool)(this.GetValue(IsHighContrastProperty)));
            }
            set {
                this.SetValue(IsHighContrastProperty, value);
            }
        }
        
        public System.Windows.Media.Brush DisabledBorderBrush {
            get {
                return ((System.Windows.Media.Brush)(this.GetValue(DisabledBorderBrushProperty)));
            }
            set {
                this.SetValue(DisabledBorderBrushProperty, value);
            }
        }
        
        public System.Windows.Media.Brush DisabledForeground {
            get {
                return ((System.Windows.Media.Brush)(this.GetValue(DisabledForegroundProperty)));
            }
            set {
                this.SetValue(DisabledForegroundProperty, value);
            }
        }
        
        public System.Windows.Media.Brush DisabledBackground {
            get {
                return ((System.Windows.Media.Brush)(this.GetValue(DisabledBackgroundProperty)));
            }
            set {
                this.SetValue(DisabledBackgroundProperty, value);
            }
        }
        
        public System.Windows.Media.Brush HoverBackground {
            get {
                return ((System.Windows.Media.Brush)(this.GetValue(HoverBackgroundProperty)));
            }
            set {
                this.SetValue(HoverBackgroundProperty, value);
            }
        }
        
        public System.Windows.Media.Brush HoverBorderBrush {
            get {
                return ((System.Windows.Media.Brush)(this.GetValue(HoverBorderBrushProperty)));
            }
            set {
                this.SetValue(HoverBorderBrushProperty, value);
            }
        }
        
        public System.Windows.Media.Brush HoverForeground {
            get {
                return ((System.Windows.Media.Brush)(this.GetValue(HoverForegroundProperty)));
            }
            set {
                this.SetValue(HoverForegroundProperty, value);
            }
        }
        
        public System.Windows.Media.Brush PressedBackground {
            get {
                return ((System.Windows.Media.Brush)(this.GetValue(PressedBackgroundProperty)));
            }
            set {
                this.SetValue(PressedBackgroundProperty, value);
            }
        }
        
        public System.Windows.Media.Brush PressedBorderBrush {
            get {
                return ((System.Windows.Media.Brush)(this.GetValue(PressedBorderBrushProperty)));
            }
            set {
                this.SetValue(PressedBorderBrushProperty, value);
            }
        }
        
        public System.Windows.Media.Brush PressedForeground {
            get {
                return ((System.Windows.Media.Brush)(this.GetValue(PressedForegroundProperty)));
            }
            set {
                this.SetValue(PressedForegroundProperty, value);
            }
        }
        
        public System.Windows.Media.Brush FocusBackground {
            get {
                return ((System.Windows.Media.Brush)(this.GetValue(FocusBackgroundProperty)));
            }
            set {
                this.SetValue(FocusBackgroundProperty, value);
            }
        }
        
        public System.Windows.Media.Brush FocusBorderBrush {
            get {
                return ((System.Windows.Media.Brush)(this.GetValue(FocusBorderBrushProperty)));
            }
            set {
                this.SetValue(FocusBorderBrushProperty, value);
            }
        }
        
        public System.Windows.Media.Brush FocusForeground {
            get {
                return ((System.Windows.Media.Brush)(this.GetValue(FocusForegroundProperty)));
            }
            set {
                this.SetValue(FocusForegroundProperty, value);
            }
        }
    }
}

#pragma warning restore 1591
