/*
 * Renders one home-page panel message, or any supplied element, into a hidden outer Grid whose
 * child is an accessible content grid. A Rectangle is also painted with a VisualBrush of that
 * content. For a message, the constructor builds a flow document from the HTML title and body, a
 * row of action buttons, optional corner curls and a border. Initialize then wires the mouse and
 * key handlers and sets the size. Show makes the Grid visible, focuses the content and starts a
 * one-shot timer that marks the message viewed and hides the curls; Hide and Dispose cancel that
 * timer. Mouse down, move, and up or leave measure horizontal drag speed and raise Swipe when the
 * drag is fast enough.
 */
using System;
using System.Text;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Shapes;
using System.Windows.Media;
using System.Windows.Documents;
using System.Windows.Input;
using System.Timers;
using wpfview.views.CustomControls;
using System.IO;
using HTMLConverter;
using meldanix.controllers;
using meldanix.interfaces;

namespace wpfview.views.pages.home
{
    class HomePageMessageRenderer: IDisposable
    {
        private static MeldanixLog LOG = MeldanixLog.GetLogger(typeof(HomePageMessageRenderer));
        /// <summary>
        /// Scales drag speed in pixels per millisecond; OnSwipe shows how this sets the minimum
        /// swipe speed.
        /// </summary>
        private const double SWIPE_THRESHHOLD = 4.0;

        public Grid Grid { get; private set; }
        public Rectangle Rectangle {get; private set;}
        /// <summary>
        /// Holds the message content; Size, AdjustHeight and the mouse, key and focus handlers all
        /// act on this grid.
        /// </summary>
        protected OverriddenAccessibleGrid Content;

        private SwipeEventHandler swipeEvent;
        public event SwipeEventHandler Swipe
        {
            add {swipeEvent += value;}
            remove {swipeEvent -= value;}
        }
        private KeyEventHandler keyEvent;
        public event KeyEventHandler PreviewKeyDown
        {
            add { keyEvent += value; }
            remove { keyEvent -= value; }
        }
        private Style defaultFocusStyle = null;

        /// <summary>
        /// Presents itself to UI Automation as a single Text element named by OverriddenContent, so
        /// assistive tools read title and body as one text instead of the child tree. When
        /// OverriddenContent is null, the default peer is used.
        /// </summary>
        protected class OverriddenAccessibleGrid : Grid
        {
            public string OverriddenContent { get; set; }
            protected override System.Windows.Automation.Peers.AutomationPeer OnCreateAutomationPeer()
            {
                if (OverriddenContent == null)
                {
                    return base.OnCreateAutomationPeer();
                }
                return new OverriddenAccessibleGridAutomationPeer(this);
            }

            private class OverriddenAccessibleGridAutomationPeer : System.Windows.Automation.Peers.UIElementAutomationPeer
            {
                private OverriddenAccessibleGrid OverriddenAccessibleGrid;
                public OverriddenAccessibleGridAutomationPeer(OverriddenAccessibleGrid OverriddenAccessibleGrid)
                    : base(OverriddenAccessibleGrid)
                {
                    this.OverriddenAccessibleGrid = OverriddenAccessibleGrid;
                }

                protected override System.Windows.Automation.Peers.AutomationControlType GetAutomationControlTypeCore()
                {
                    return System.Windows.Automation.Peers.AutomationControlType.Text;
                }

                protected override string GetNameCore()
                {
                    return this.OverriddenAccessibleGrid.OverriddenContent;
                }
            }
        }

        protected meldanix.models.messages.PanelMessage message_ = null;
        /// <summary>
        /// Shared by every instance and read from settings once, on the first Show that has a
        /// message.
        /// </summary>
        static private int? timerInterval = null;


        protected  Image leftCurl = null;
        protected  Image rightCurl = null;
        FontFamily ff =null;
        Timer timer = null;
        /// <summary>
        /// Drag state: set on mouse down, updated on move, and consumed by OnSwipe on mouse up or
        /// leave.
        /// </summary>
        bool isMouseDown = false;
        double startingX = 0;
        double lastX = 0;
        DateTime startingTime = DateTime.Now;


        protected HomePageMessageRenderer()
        {
            Grid = new Grid() { Visibility = Visibility.Hidden };
            Rectangle = new Rectangle();
            Content = new OverriddenAccessibleGrid() { Focusable = true };
            Content.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) });
            // The original focus style is kept so Content_LostFocus can restore it after Show
            // clears it.
            defaultFocusStyle=Content.FocusVisualStyle;
            // The setting key comes from the global locale's language with hyphens turned into
            // underscores; for example, en-US looks up font.text.family.en_US. An empty value or
            // "default" falls back to Verdana.
            string fontName = meldanix.models.properties.AppSetting.GetSetting("font.text.family." + meldanix.MELDANIXLocale.getGlobalLocale().getLanguage().toString().Replace("-", "_"));
            if (string.IsNullOrEmpty(fontName) || fontName.Equals("default"))
            {
                ff = new FontFamily("Verdana");
            }
            else
            {
                ff = new FontFamily(fontName);
            }
        }

        public HomePageMessageRenderer(meldanix.models.messages.PanelMessage message, double width, double height)
            :this()
        {
            this.message_ = message;
            // Caches the frozen image on the message, so later renderers of the same message reuse
            // it instead of reading the file again.
            LoadBackgroundImage(message);
            if (message.BackgroundImageObject == null)
            {
                Content.Background = Brushes.White;
            }
            else
            {
                Content.Background = new ImageBrush(message.BackgroundImageObject as ImageSource) { Stretch = Stretch.UniformToFill };
            }
            
           
            // row ends at 1: the viewer goes in row 0 and the buttons in row 1. Content defines
            // only one row, so WPF places both in that row, with the buttons aligned to its
            // bottom. The curls and border span row rows, which is 1.
            int row = 0;
            FlowDocumentScrollViewer msg = new FlowDocumentScrollViewer()
                {
                    Document = this.GetFlowDocument(),
                    VerticalScrollBarVisibility = ScrollBarVisibility.Disabled,
                    HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled,
                    IsSelectionEnabled = false,
                    ContextMenu = null,
                    Focusable = false
                };            
            Grid.SetRow(msg, row++);
            Content.Children.Add(msg);
            var button = GetButtons();
            Grid.SetRow(button, row);
            Content.Children.Add(button);

            // This virtual call runs a derived override before that derived constructor's own
            // body.
            AddCurls(row);

            var border = new Border() { BorderThickness = new Thickness(3), 
                BorderBrush = new SolidColorBrush(System.Windows.Media.Color.FromRgb(153, 153, 153)) };
            Grid.SetRow(border, 0);
            Grid.SetRowSpan(border, row);
            Content.Children.Add(border);


            // The title, a blank line and the body become Content's automation name.
            Content.OverriddenContent = message.Title + "\r\n\r\n" + message.Body;
            Initialize(width, height);
        }

        /// <summary>
        /// Adds curls only for new messages, as two 40 by 45 images in the top corners.
        /// OnTimerElapsed hides them once the message has been viewed.
        /// </summary>
        protected virtual void AddCurls(int row)
        {
                    // create some curls
            if (IsNew)
            {
                this.leftCurl = new Image()
                {
                    Source = wpfview.models.properties.ImageManager.GetImage("jaldalix\\home\\curl_left"),
                    HorizontalAlignment = HorizontalAlignment.Left,
                    VerticalAlignment = VerticalAlignment.Top,
                    Height = 45,
                    Width = 40,
                    Margin = new Thickness(3)
                };

                this.rightCurl = new Image()
                {
                    Source = wpfview.models.properties.ImageManager.GetImage("jaldalix\\home\\curl_right"),
                    HorizontalAlignment = HorizontalAlignment.Right,
                    VerticalAlignment = VerticalAlignment.Top,
                    Height = 45,
                    Width = 40,
                    Margin = new Thickness(3)
                };
                Grid.SetRowSpan(leftCurl, row);
                Grid.SetRowSpan(rightCurl, row);

                Content.Children.Add(leftCurl);
                Content.Children.Add(rightCurl);
            }
        }

        public bool IsNew
        {
            get
            {
                // False without a message, so element-based renderers never count as new.
                return message_ != null && message_.IsNew;
            }
        }
        public string MessageName
        {
            get
            {
                if (message_ != null)
                {
                    return message_.Name;
                }
                return "";
            }
        }

        /// <summary>
        /// Wraps an arbitrary element with no message. Show then starts no viewed timer, and the
        /// document, button and curl code is never reached.
        /// </summary>
        public HomePageMessageRenderer(UIElement element, double width, double height)
            :this()
        {
            Content.Children.Add(element);
            Initialize(width, height);
        }

        /// <summary>
        /// Must run after Content has its children, because setting Size paints Rectangle from
        /// Content. It also adds Content to the outer Grid, which stays hidden until Show.
        /// </summary>
        protected void Initialize(double width, double height)
        {
            Grid.Children.Add(Content);
            Content.PreviewMouseLeftButtonDown += PreviewMouseDown;
            Content.PreviewMouseUp += PreviewMouseUp;
            Content.PreviewMouseMove += PreviewMouseMove;
            Content.MouseEnter += MouseEnter;
            Content.MouseLeave += MouseLeave;
            Content.PreviewKeyDown += HostedGrid_PreviewKeyDown;
            Content.LostFocus += new RoutedEventHandler(Content_LostFocus);
            Size = new Size(width, height);
        }

        private FlowDocument GetFlowDocument()
        {
            ResourceDictionary resources =
                    System.Windows.Application.LoadComponent(new System.Uri("/wpfview;component/views/CustomControls/HighContrastAccessibleResources.xaml",
                     System.UriKind.Relative)) as ResourceDictionary;
            FlowDocument doc = new FlowDocument()
            {
                FontFamily = ff,
                FontSize = 14.0, 
                TextAlignment = TextAlignment.Left,
                PagePadding = new Thickness(15),
                Cursor = System.Windows.Input.Cursors.Arrow,
                LineStackingStrategy=LineStackingStrategy.MaxHeight,
                Style = resources["AccessibleTextStyle"] as Style
            };
            // A background image path adds 80 units of top padding, moving the text down from the
            // top edge.
            if (!string.IsNullOrEmpty(message_.BackgroundImage))
            {
                doc.PagePadding = new Thickness(15, 80, 15, 15);
            }
            // The title is bold at size 16. A body starting with <p is kept after &amp; is turned
            // into &; any other body is wrapped in a paragraph.
            string html = "<div style=\"font-size:16;font-weight:bold\">" + message_.Title + "</div>";
            if (!string.IsNullOrEmpty(message_.Body))
            {
                if (message_.Body.StartsWith("<p"))
                {
                    html += message_.Body.Replace("&amp;", "&");
                }
                else
                {
                    html += "<p>" + message_.Body + "</p>";
                }
            }
            // The converted XAML is loaded through a UTF-8 stream into the new document's whole
            // range.
            string xaml = HTMLConverter.HtmlToXamlConverter.ConvertHtmlToXaml(html, false);
            using (MemoryStream stream = new MemoryStream(new UTF8Encoding().GetBytes(xaml)))
            {
                TextRange range = new TextRange(doc.ContentStart, doc.ContentEnd);
                range.Load(stream, DataFormats.Xaml);
            }
            return doc;
        }

        private Image GetBannerImage()
        {
            return null;
        }
        /// <summary>
        /// Does nothing when an image is already cached. A path is read only if the file exists;
        /// otherwise the object stays null and the constructor uses a white background. A loaded
        /// image is frozen so it can be shared read-only.
        /// </summary>
        public static void LoadBackgroundImage(meldanix.models.messages.PanelMessage message)
        {
            if (message.BackgroundImageObject != null)
            {
                return;
            }
            if (!string.IsNullOrEmpty(message.BackgroundImage) && File.Exists(message.BackgroundImage))
            {
                message.BackgroundImageObject = PelviMex.Utilities.Ui.Presentation.BitmapImageIgnoreProfile.GetBitmapImageIgnoreProfile(message.BackgroundImage);
            }
            if (message.BackgroundImageObject != null)
            { 
                (message.BackgroundImageObject as ImageSource).Freeze();
            }
        }

        private UIElement GetButtons()
        {
            StackPanel buttonPanel = new StackPanel()
            {
                Orientation = Orientation.Horizontal,
                HorizontalAlignment = HorizontalAlignment.Right,
                VerticalAlignment = VerticalAlignment.Bottom
            };    
            ResourceDictionary resources =
                       System.Windows.Application.LoadComponent(new System.Uri("/PelviMex.Utilities;component/Ui/Presentation/Themes/CommonButton.xaml",
                        System.UriKind.Relative)) as ResourceDictionary;
            // Each pair gives its label as first and its command as second; a pair with an empty
            // label gets no button. The click goes through the virtual OnButtonClick, so derived
            // panels can act after the launch.
            foreach (var button in message_.Buttons)
            {
                if (!string.IsNullOrEmpty(button.first))
                {
                    Button actionButton = new Button()
                    {
                        Content = button.first,
                        Style = resources["Common Button Text Button Black"] as Style,
                        HorizontalAlignment = HorizontalAlignment.Left,
                        Padding = new Thickness(10d, 5d, 10d, 5d),
                        Foreground = new SolidColorBrush(System.Windows.Media.Colors.White),
                        Margin = new Thickness(0, 0, 20, 20),
                        Cursor = Cursors.Hand,
                    };
                    actionButton.Click += delegate
                    {
                        OnButtonClick(button.second);
                    };
                    buttonPanel.Children.Add(actionButton);
                }
            }
            return buttonPanel;
        }

        protected virtual void OnButtonClick(string command)
        {
            message_.Launch(command);
        }

        /// <summary>
        /// Setting sizes the Rectangle, Content and outer Grid alike, and repaints the Rectangle
        /// with a live VisualBrush of Content. Reading reports the Rectangle's size.
        /// </summary>
        public Size Size
        {
            get { return new Size(this.Rectangle.Width, this.Rectangle.Height); } set
            {
                Rectangle.Width = Content.Width = Grid.Width = value.Width;
                Rectangle.Height = Content.Height = Grid.Height = value.Height;

                this.Rectangle.Fill=new VisualBrush(Content);

            }
        }
        /// <summary>
        /// Changes only the Grid and Content heights; the Rectangle keeps the height set through
        /// Size.
        /// </summary>
        public void AdjustHeight(double height)
        {
            if (height != Grid.Height)
            {
                Grid.Height =  height;
                Content.Height = height;
            }
        }
        public void Hide()
        {
            CancelTimer();
            this.Grid.Visibility = Visibility.Hidden; 
        }

        /// <summary>
        /// Cancelling first leaves at most one pending timer however often Show is called. Clearing
        /// FocusVisualStyle before Focus hides the focus rectangle for this focus, and
        /// Content_LostFocus restores it.
        /// </summary>
        public void Show(double height)
        {
            this.CancelTimer();
            if (this.message_ != null)
            {
                // With AutoReset false, the timer fires once, TimerInterval milliseconds after
                // Show.
                this.timer = new Timer((double)TimerInterval);
                timer.AutoReset = false;
                timer.Elapsed += OnTimerElapsed;
                timer.Start();
            }
           
            this.AdjustHeight(height);
            Grid.Visibility = Visibility.Visible;
            Content.FocusVisualStyle = null;
            this.Content.Focus();
        }

        private static int TimerInterval
        {
            get
            {
                if (!HomePageMessageRenderer.timerInterval.HasValue)
                {
                    // The setting value is multiplied by 1000 to give the Timer's millisecond
                    // interval; for example, 5 gives 5000.
                    HomePageMessageRenderer.timerInterval = meldanix.models.properties.AppSetting.MESSAGE_VIEWED_INTERVAL.IntValue*1000;
                }
                return timerInterval.Value;
            }     
        }

        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, so marking the message
        /// viewed and hiding the curls are passed to MainController.Instance.Invoke instead of
        /// being done directly here.
        /// </summary>
        protected virtual void OnTimerElapsed(Object sender,ElapsedEventArgs e)
        {
            if (message_ != null)
            {
               
                MainController.Instance.Invoke(
                    delegate
                    {
                        message_.Viewed();
                        if (rightCurl != null)
                        {
                            rightCurl.Visibility = Visibility.Hidden;
                        }
                        if (leftCurl != null)
                        {
                            leftCurl.Visibility = Visibility.Hidden;
                        }
                    });
            }
        }

        /// <summary>
        /// Disabling and detaching before Dispose keeps later elapses from reaching OnTimerElapsed.
        /// The field is cleared, so Show, Hide and Dispose can call this repeatedly.
        /// </summary>
        private void CancelTimer()
        {
            if (timer != null)
            {
                timer.Enabled = false;
                timer.Elapsed -= OnTimerElapsed;
                timer.Dispose();
                timer = null;
            }
        }

        protected virtual void MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (isMouseDown)
            {
                isMouseDown = false;
                OnSwipe();
            }
        }

        protected virtual void PreviewMouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (isMouseDown)
            {
                isMouseDown = false;
                OnSwipe();
            }
        }

        /// <summary>
        /// Speed is SWIPE_THRESHHOLD times the leftward distance divided by the elapsed
        /// milliseconds, truncated to int. A Swipe fires only when the magnitude is at least 1. For
        /// example, a 200 px drag left in 400 ms gives 4*200/400 = 2, a swipe of 2. A 50 px drag
        /// right in 500 ms gives -0.4, so no event fires.
        /// </summary>
        protected virtual void OnSwipe()
        {
            double d =SWIPE_THRESHHOLD*(startingX - lastX) / (DateTime.Now - startingTime).TotalMilliseconds;
            if (Math.Abs(d) >= 1.0 && swipeEvent!=null)
            {
                swipeEvent(this, new SwipeEventArgs((int)d));
            }
        }

        protected virtual void PreviewMouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (isMouseDown)
            {
                // The position is taken relative to the outer Grid, the same reference used for
                // the mouse-down position.
                lastX = e.GetPosition(this.Grid).X;                
            }
        }

        protected virtual void PreviewMouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            isMouseDown = true;
            startingX = e.GetPosition(this.Grid).X;
            lastX = startingX;
            startingTime = DateTime.Now;
        }

        /// <summary>
        /// Entering with the left button already held starts a drag as if it were pressed here,
        /// using a synthesized left-button event.
        /// </summary>
        protected virtual void MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                PreviewMouseDown(sender, new MouseButtonEventArgs(e.MouseDevice, e.Timestamp, MouseButton.Left));
            }
        }

        /// <summary>
        /// Forwards Content's key presses to PreviewKeyDown subscribers, with this renderer as
        /// sender.
        /// </summary>
        private void HostedGrid_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (keyEvent != null)
            {
                keyEvent(this, e);
            }
        }

        private void Content_LostFocus(object sender, RoutedEventArgs e)
        {
            Content.FocusVisualStyle = defaultFocusStyle;
        }
        /// <summary>
        /// Cancels the timer and detaches the mouse and preview-key handlers that Initialize
        /// attached to Content.
        /// </summary>
        public void Dispose()
        {
            CancelTimer();
            Content.PreviewMouseLeftButtonDown -= PreviewMouseDown;
            Content.PreviewMouseUp -= PreviewMouseUp;
            Content.PreviewMouseMove -= PreviewMouseMove;
            Content.MouseEnter -= MouseEnter;
            Content.MouseLeave -= MouseLeave;
            Content.PreviewKeyDown -= HostedGrid_PreviewKeyDown;    
        }
    }
}
