/*
 * A navigation link panel button that shows its state through images, reflections and storyboard
 * animations. Each image is drawn by filling a named XAML rectangle with an ImageBrush, and
 * AlertStatus refills both the default and hover rectangles from the stored images. Selection,
 * hover, focus and leave each start a named storyboard resource, and the selected flag blocks the
 * hover and leave animations so a chosen button keeps its look. Click is raised by a left press
 * followed by a release with no mouse leave in between, by releasing Return, or by the automation
 * peer. StatusIconColor draws a round status badge, and on multi-core machines the indeterminate
 * state adds a spinning wait image.
 */
namespace wpfview.views.linkpanels
{
    using System;
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Automation.Peers;
    using System.Windows.Controls;
    using System.Windows.Ink;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Media.Animation;
    using System.Windows.Shapes;
    using meldanix.controllers;
    using meldanix.models.messages;
    using meldanix.models.properties;
    using wpfview.models.properties;

    /// <summary>
    /// A link panel.
    /// </summary>
    public partial class JALDALIXLinkPanelButton : System.Windows.Controls.UserControl, ILinkPanelButton
    {
        /// <summary>
        /// Check mark as string.
        /// </summary>
        public const string CheckMarkStatusString = "✓";

        /// <summary>
        /// default image.
        /// </summary>
        private ImageSource defaultImage;

        /// <summary>
        /// Hover image.
        /// </summary>
        private ImageSource hoverImage;

        /// <summary>
        /// Alert image.
        /// </summary>
        private ImageSource alertImage;

        /// <summary>
        /// Default reflect.
        /// </summary>
        private ImageSource defaultReflectImage;

        /// <summary>
        /// Hover reflect image.
        /// </summary>
        private ImageSource hoverReflectImage;

        /// <summary>
        /// Reflect on alert.
        /// </summary>
        private ImageSource alertReflectImage;

        /// <summary>
        /// Icon color of status icon.
        /// </summary>
        private IconColor statusIconColor = IconColor.None;

        /// <summary>
        /// Whether the panel is selected.
        /// </summary>
        [Category("Custom")]
        private bool selected = false;

        /// <summary>
        /// Mouse args.
        /// </summary>
        private MouseEventArgs mouseArgs = null;

        /// <summary>
        /// Clicking click.
        /// </summary>
        public EventHandler Click;

        /// <summary>
        /// Alert status.
        /// </summary>
        private MessageAlertType alertStatus = MessageAlertType.None;

        /// <summary>
        /// Initializes a new instance of the JALDALIXLinkPanelButton class.
        /// </summary>
        public JALDALIXLinkPanelButton()
        {
            // This must run first, because every named panel and TextLabel used below is created
            // here.
            this.InitializeComponent();

            // Everything below is skipped in design mode, so the designer gets no reflect images
            // and MainController is never touched.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                // Every variant uses the same default reflection; only the hover and alert
                // reflections depend on the variant.
                this.defaultReflectImage = ImageManagerBase<ImageSource, ImageManagerFactory>.GetImage("jaldalix\\reflect");

                if (MainController.Instance.Core.Configuration.Variant == "idea")
                {
                    this.hoverReflectImage = ImageManagerBase<ImageSource, ImageManagerFactory>.GetImage("jaldalix\\idea_reflect_selected");
                    this.alertReflectImage = ImageManagerBase<ImageSource, ImageManagerFactory>.GetImage("jaldalix\\idea_reflect_alert");
                    // Top margin 68 with no bottom margin is the unselected idea layout; Selected
                    // adds a bottom margin of 10 only while the button is selected.
                    this.TextLabel.Margin = new Thickness(10, 68, 10, 0);
                }
                else
                {
                    this.hoverReflectImage = ImageManagerBase<ImageSource, ImageManagerFactory>.GetImage("jaldalix\\reflect_selected");
                    this.alertReflectImage = ImageManagerBase<ImageSource, ImageManagerFactory>.GetImage("jaldalix\\reflect_alert");
                }

                // Only the default and hover reflect panels are filled here; the alert reflection
                // is applied only when AlertStatus is set to HighLight.
                this.SetReflectImage(this.DefaultReflectPanel, this.defaultReflectImage);
                this.SetReflectImage(this.HoverReflectPanel, this.hoverReflectImage);
            }
        }

        /// <summary>
        /// Default image.
        /// </summary>
        [Category("Custom")]
        public System.Windows.Media.ImageSource DefaultImage
        {
            get
            {
                return this.defaultImage;
            }

            set
            {
                this.defaultImage = value;
                // The rectangle is filled at once; a later AlertStatus assignment can overwrite it
                // with the hover or alert image.
                this.SetImage(this.DefaultImagePanel, this.defaultImage);
            }
        }

        /// <summary>
        /// Hover image.
        /// </summary>
        [Category("Custom")]
        public System.Windows.Media.ImageSource HoverImage
        {
            get
            {
                return this.hoverImage;
            }

            set
            {
                this.hoverImage = value;
                // Drawn at once, and also used by AlertStatus for the hover rectangle in every
                // state except HighLight.
                this.SetImage(this.HoverImagePanel, this.hoverImage);
            }
        }

        /// <summary>
        /// Alert image.
        /// </summary>
        [Category("Custom")]
        public System.Windows.Media.ImageSource AlertImage
        {
            get
            {
                return this.alertImage;
            }

            set
            {
                // Only stored here; it appears only when AlertStatus is set to HighLight.
                this.alertImage = value;
            }
        }

        /// <summary>
        /// Text content.
        /// </summary>
        [Category("Custom")]
        public string TextContent
        {
            get
            {
                return this.TextLabel.Text;
            }

            set
            {
                // This text is also the accessible name reported by the automation peer.
                this.TextLabel.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether or not the panel is selected.
        /// </summary>
        public bool Selected
        {
            get
            {
                return this.selected;
            }

            set
            {
                // The flag is stored before anything else because the mouse and focus handlers
                // read it to skip their hover and leave animations.
                this.selected = value;

                Storyboard sb;

                if (this.selected)
                {
                    // Storyboards are looked up by resource key; if as-cast yields null, the
                    // animation and the margin change are skipped, but the cursor still updates.
                    sb = this.FindResource("Select") as Storyboard;
                }
                else
                {
                    sb = this.FindResource("Leave") as Storyboard;
                }

                if (sb != null)
                {
                    sb.Begin();

                    // In the idea variant, selecting adds a bottom margin of 10 to the label and
                    // deselecting removes it, while the top margin stays 68.
                    if (MainController.Instance.Core.Configuration.Variant == "idea")
                    {
                        if (this.selected)
                        {
                            this.TextLabel.Margin = new Thickness(10, 68, 10, 10);
                        }
                        else
                        {
                            this.TextLabel.Margin = new Thickness(10, 68, 10, 0);
                        }
                    }
                }

                if (this.selected)
                {
                    // A selected button shows an arrow cursor and every other button shows a hand
                    // cursor.
                    this.Cursor = Cursors.Arrow;
                }
                else
                {
                    this.Cursor = Cursors.Hand;
                }
            }
        }

        /// <summary>
        /// Gets or sets the color of the status icon.
        /// </summary>
        public IconColor StatusIconColor
        {
            get
            {
                return this.statusIconColor;
            }

            set
            {
                // Assigning the current color returns at once, so the image lookups and the spin
                // restart run only on a real change.
                if (this.statusIconColor == value)
                {
                    return;
                }

                this.statusIconColor = value;

                ImageSource statusIcon = null;
                // The wait overlay is hidden first so that leaving Indeterminate clears it; only
                // the Indeterminate case turns it back on.
                this.waitimage.Visibility = Visibility.Hidden;

                // Spin is started only when there are two or more processors, so it is stopped
                // under the same condition; the direct cast needs the Spin resource to exist.
                if (Environment.ProcessorCount > 1)
                {
                    ((Storyboard)this.FindResource("Spin")).Stop();
                }

                switch (this.statusIconColor)
                {
                    case IconColor.Blue:
                        statusIcon = ImageManagerBase<ImageSource, ImageManagerFactory>.GetImage("circle_blue_i");
                        break;
                    case IconColor.Green:
                        statusIcon = ImageManagerBase<ImageSource, ImageManagerFactory>.GetImage("circle_green_tick");
                        break;
                    case IconColor.Gray:
                        statusIcon = ImageManagerBase<ImageSource, ImageManagerFactory>.GetImage("circle_gray");
                        break;
                    case IconColor.Orange:
                        statusIcon = ImageManagerBase<ImageSource, ImageManagerFactory>.GetImage("circle_orange");
                        break;
                    case IconColor.Red:
                        statusIcon = ImageManagerBase<ImageSource, ImageManagerFactory>.GetImage("circle_red_x");
                        break;
                    case IconColor.Yellow:
                        statusIcon = ImageManagerBase<ImageSource, ImageManagerFactory>.GetImage("circle_yellow_bang");
                        break;
                    // With one processor a static wait badge is shown; with two or more, a gray
                    // circle is shown under the visible wait image while Spin runs.
                    case IconColor.Indeterminate:
                        {
                            if (Environment.ProcessorCount < 2)
                            {
                                statusIcon = ImageManagerBase<ImageSource, ImageManagerFactory>.GetImage("circle_gray_wait");
                            }
                            else
                            {
                                statusIcon = ImageManagerBase<ImageSource, ImageManagerFactory>.GetImage("circle_gray");
                                this.waitimage.Visibility = Visibility.Visible;
                                ((Storyboard)this.FindResource("Spin")).Begin();
                            }
                        }

                        break;
                    // None leaves statusIcon null, so the badge is hidden below.
                    case IconColor.None:
                        break;
                    default:
                        // Adding an IconColor member needs a case here, or else setting that color
                        // throws.
                        throw new NotImplementedException("Status icon color: " + this.statusIconColor + " not implemented");
                }

                // A null icon hides the ellipse instead of filling it; for example None hides the
                // badge, while Green shows it filled with the tick image.
                if (statusIcon == null)
                {
                    this.statusIconEllipse.Visibility = Visibility.Hidden;
                }
                else
                {
                    this.statusIconEllipse.Visibility = Visibility.Visible;
                    this.statusIconEllipse.Fill = new ImageBrush(statusIcon);
                }
            }
        }

        /// <summary>
        /// Gets or sets the status icon text.
        /// Setting this property automatically sets the <see cref="StatusIconColor"/> property to <see cref="IconColor.Gray"/>.
        /// </summary>
        public string StatusIconText
        {
            get
            {
                return this.statusIconLabel.Content as string;
            }

            set
            {
                this.statusIconLabel.Content = value;

                // Only non-empty text on a button with no color yet forces Gray; for example "3"
                // on a new button gives a gray badge, but "3" on a Red button keeps Red.
                if (!string.IsNullOrEmpty(value) && this.statusIconColor == IconColor.None)
                {
                    // Assigned through the property so that the setter loads the gray image and
                    // shows the ellipse.
                    this.StatusIconColor = IconColor.Gray;
                }
            }
        }

        /// <summary>
        /// Sets a value indicating whether the button is enabled.
        /// </summary>
        bool ILinkPanelButton.IsEnabled
        {
            set
            {
                // This explicit interface member only forwards to the control's own IsEnabled, and
                // callers using the interface cannot read the value back.
                this.IsEnabled = value;
            }
        }

        /// <summary>
        /// Gets or sets the visibility of the button.
        /// </summary>
        System.Windows.Visibility ILinkPanelButton.Visibility
        {
            get
            {
                return this.Visibility;
            }

            set
            {
                this.Visibility = value;
            }
        }

        /// <summary>
        /// Called when needed.
        /// </summary>
        /// <param name="e">Event argument.</param>
        protected override void OnMouseLeftButtonUp(System.Windows.Input.MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);

            // A release counts as a click only after a press on this control: mouseArgs is set on
            // press and cleared on mouse leave, so pressing, dragging out and releasing raises no
            // click.
            if (this.mouseArgs != null)
            {
                this.OnClick(e);
            }
        }

        /// <summary>
        /// Called when needed.
        /// </summary>
        /// <param name="e">Event argument.</param>
        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);

            // Only its being non-null matters; the stored arguments are never read.
            this.mouseArgs = e;
        }

        /// <summary>
        /// Called on key up.
        /// </summary>
        /// <param name="e">Event argument.</param>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);

            // Releasing Return while the button has focus clicks it like the mouse does, and the
            // key arguments are passed on to the handlers.
            if (e.Key == Key.Return)
            {
                this.OnClick(e);
            }
        }

        /// <summary>
        /// Called when clicking.
        /// </summary>
        /// <param name="e">Event argument.</param>
        protected virtual void OnClick(System.EventArgs e)
        {
            // Click is a public delegate field, so the null check skips the call when no handler
            // is attached; e is null when the call comes from automation.
            if (this.Click != null)
            {
                this.Click(this, e);
            }
        }

        /// <summary>
        /// Called when mouse enter.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event argument.</param>
        private void UserControl_MouseEnter(object sender, MouseEventArgs e)
        {
            // A selected button keeps its Select look, so hovering does nothing.
            if (this.selected == true)
            {
                return;
            }

            Storyboard sb = this.FindResource("Hover") as Storyboard;
            if (sb != null)
            {
                sb.Begin();
            }
        }

        /// <summary>
        /// Called when it gets focus.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event argument.</param>
        private void UserControl_GotFocus(object sender, RoutedEventArgs e)
        {
            Storyboard sb;

            // Gaining focus replays Select on a selected button and Hover on any other, so
            // keyboard focus looks the same as a mouse hover.
            if (this.selected)
            {
                sb = this.FindResource("Select") as Storyboard;
            }
            else
            {
                sb = this.FindResource("Hover") as Storyboard;
            }

            if (sb != null)
            {
                sb.Begin();
            }
        }

        /// <summary>
        /// Called when mouse leave.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event argument.</param>
        private void UserControl_MouseLeave(object sender, MouseEventArgs e)
        {
            // This is cleared before the selected check, so a press that leaves the control never
            // becomes a click, whether or not the button is selected.
            this.mouseArgs = null;

            if (this.selected == true)
            {
                return;
            }

            Storyboard sb = this.FindResource("Leave") as Storyboard;
            if (sb != null && this.selected == false)
            {
                sb.Begin();
            }
        }

        /// <summary>
        /// Called when it lost focus.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event argument.</param>
        private void UserControl_LostFocus(object sender, RoutedEventArgs e)
        {
            if (this.selected == true)
            {
                return;
            }

            // Losing focus plays Leave only on unselected buttons, the same as mouse leave.
            Storyboard sb = this.FindResource("Leave") as Storyboard;
            if (sb != null && this.selected == false)
            {
                sb.Begin();
            }
        }

        /// <summary>
        /// Automatically button base click.
        /// </summary>
        internal void AutomationButtonBaseClick()
        {
            // The automation peer calls this through the dispatcher, and the Click handlers
            // receive null event arguments.
            this.OnClick(null);
        }

        /// <summary>
        /// Creates a new AutomationPeer.
        /// </summary>
        /// <returns>AutomationPeer.</returns>
        protected override System.Windows.Automation.Peers.AutomationPeer OnCreateAutomationPeer()
        {
            // The peer presents this control as an invokable Button named by its TextContent.
            return new JALDALIXLinkPanelButtonAutomationPeer(this);
        }

        /// <summary>
        /// Set image.
        /// </summary>
        /// <param name="panel">Panel.</param>
        /// <param name="image">Image source.</param>
        private void SetImage(Rectangle panel, ImageSource image)
        {
            // Content images stretch uniformly, so they keep their aspect ratio inside the
            // rectangle.
            ImageBrush imageBrush = new ImageBrush(image);
            imageBrush.Stretch = System.Windows.Media.Stretch.Uniform;
            panel.Fill = imageBrush;
        }

        /// <summary>
        /// Set reflect image.
        /// </summary>
        /// <param name="panel">Reflect panel.</param>
        /// <param name="image">Matching image source.</param>
        private void SetReflectImage(System.Windows.Shapes.Rectangle panel, System.Windows.Media.ImageSource image)
        {
            // Reflection brushes keep the default ImageBrush stretch, Fill, so they cover the
            // whole panel.
            ImageBrush imageBrush = new ImageBrush(image);
            panel.Fill = imageBrush;
        }

        /// <summary>
        /// Add click handler to link panel button.
        /// </summary>
        /// <param name="handler">Handler argument.</param>
        public void AddClickHandler(EventHandler handler)
        {
            // Combines the handler into the Click delegate; adding the same handler twice makes it
            // run twice per click.
            this.Click += handler;
        }

        /// <summary>
        /// Gets or sets the alert status, if set to active the images with the alert status image will be used for both hover and non-hover images.
        /// Setting the alert status to none will leave the panel with the last manually set images.
        /// </summary>
        public MessageAlertType AlertStatus
        {
            get
            {
                return this.alertStatus;
            }

            set
            {
                this.alertStatus = value;
                // HighLight puts the alert image and alert reflection in both rectangles, so
                // hovering shows no visible change.
                if (this.alertStatus == MessageAlertType.HighLight)
                {
                    this.SetImage(this.DefaultImagePanel, this.alertImage);
                    this.SetImage(this.HoverImagePanel, this.alertImage);
                    this.SetReflectImage(this.DefaultReflectPanel, this.alertReflectImage);
                    this.SetReflectImage(this.HoverReflectPanel, this.alertReflectImage);
                }
                else if (this.alertStatus == MessageAlertType.Mild)
                {
                    // Mild puts the hover image in both rectangles, so the button looks hovered
                    // all the time.
                    this.SetImage(this.DefaultImagePanel, this.hoverImage);
                    this.SetReflectImage(this.DefaultReflectPanel, this.hoverReflectImage);
                    this.SetImage(this.HoverImagePanel, this.hoverImage);
                    this.SetReflectImage(this.HoverReflectPanel, this.hoverReflectImage);
                }
                else
                {
                    // Every other value, None included, restores the stored default and hover
                    // images and reflections.
                    this.SetImage(this.DefaultImagePanel, this.defaultImage);
                    this.SetReflectImage(this.DefaultReflectPanel, this.defaultReflectImage);
                    this.SetImage(this.HoverImagePanel, this.hoverImage);
                    this.SetReflectImage(this.HoverReflectPanel, this.hoverReflectImage);
                }
            }
        }
    }
}
