/*
 * A critical-alert user control whose layout is declared in XAML. It fills a rich-text document
 * from the message's title and body, shows the first message button as a hyperlink, and writes the
 * received date into a date text and its shadow copy. The hyperlink, after launching its command,
 * and the close image, after recording a dismiss flag for the message group, both go through
 * OnClose. OnClose marks the message viewed and raises Close. On its first render the control also
 * runs pcdrtoaster.exe with a quit argument, if that file exists in the current directory.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using meldanix.models.messages;
using meldanix.models.properties;



using meldanix.interfaces;
using HTMLConverter;
using System.IO;
using System.Windows.Automation.Peers;
using System.Windows.Automation;
using PelviMex.Utilities.Ui.Presentation;
using meldanix.controllers;
using wpfview.models.properties;
using meldanix.controllers.tonopah;


namespace wpfview.views.pages.home {
    public partial class CriticalAlertPanel : UserControl, IAlertPanel {
        private EventHandler close;
        private PanelMessage message_;
        private string group;

        public event EventHandler Close {
            add { close += value; }
            remove { close -= value; }
        }

        /// <summary>
        /// Guards OnRender so the external tool runs at most once per control instance.
        /// </summary>
        private bool hasRendered = false;

        /// <summary>
        /// Supplies the critical-alert background picture only when the message has no cached image
        /// yet. The picture is frozen, which makes the shared ImageSource read-only and usable from
        /// other threads.
        /// </summary>
        public static void LoadBackgroundImage(PanelMessage message)
        {
            if (message.BackgroundImageObject == null)
            {
                message.BackgroundImageObject = models.properties.ImageManager.GetImage("jaldalix\\home\\ubt_welcome_critical_alert");
                (message.BackgroundImageObject as ImageSource).Freeze();
            }
        }
            
        /// <summary>
        /// The date set here is today's; the message constructor replaces it with the received
        /// date.
        /// </summary>
        public CriticalAlertPanel() {
            this.InitializeComponent();
            this.CloseButton.Source = models.properties.ImageManager.GetImage("jaldalix\\alert_close");
            // Clearing the context menu removes the viewer's default right-click menu.
            this.DocViewer.ContextMenu = null;
            
            this.Title.Text = MeldanixLocalization.GetString("homepage.alert.alert") + "!";
            this.TitleShadow.Text = this.Title.Text;
            this.Date.Text = DateTime.Today.ToString("MMMM d, yyyy");
            this.DateShadow.Text = this.Date.Text;
        }

        public CriticalAlertPanel
            (PanelMessage message)
            : this()
        {
            this.message_ = message;
            this.group = message.Group;
            // The background uses whatever image is already cached on the message and loads
            // nothing itself. A message that LoadBackgroundImage has not prepared gets a white
            // background.
            if (message.BackgroundImageObject == null)
            {
                this.Border.Background = Brushes.White;
            }
            else
            {
                this.Border.Background = new ImageBrush(message.BackgroundImageObject as ImageSource);
            }
            LoadDocument();
            // Only Buttons[0] is shown; later buttons are ignored. Its first value is the link
            // text and its second is the command passed to Launch.
            if (message.Buttons.Count > 0)
            {
                var button = message.Buttons[0];
                TextBlock textForDialog = new TextBlock()
                    { HorizontalAlignment = HorizontalAlignment.Center, FontSize = 14,
                    Text = button.first};
                // Building the Hyperlink over the TextBlock's content range wraps the button text
                // in a clickable inline inside that same TextBlock.
                Hyperlink hyperLink =
                    new Hyperlink(textForDialog.ContentStart, textForDialog.ContentEnd)
                    { Foreground = Brushes.Blue};
                hyperLink.Click += delegate
                {
                    this.message_.Launch(button.second);
                    OnClose();
                };
                this.ContentPanel.Children.Add(textForDialog);
            }
            Date.Text = message.ReceivedDate.ToString("MMMM d, yyyy");
            DateShadow.Text = Date.Text;
        }

        public string MessageName
        {
            get
            {
                if (message_ != null)
                {
                    return message_.Name;
                }
                return string.Empty;
            }
        } 

        public MessageAlertType AlertType
        {
            get 
            {
                if (message_ != null)
                {
                    return message_.AlertType;
                }
                return MessageAlertType.NORMAL;
            }
        }

        public object GetControl()
        {
            return this;
        }
        protected override void OnRender(System.Windows.Media.DrawingContext drawingContext)
        {
            if (!hasRendered)
            {
                hasRendered = true;
                // The path is taken from the process's current directory, not from the
                // executable's folder.
                string appPath = System.Environment.CurrentDirectory + "\\pcdrtoaster.exe";
                if (System.IO.File.Exists(appPath))
                {
                    MainController.Instance.ActionManager.Execute(new meldanix.controllers.actions.utility.RunExternalToolAction(appPath,"-c Quit"));
                }
            }
            base.OnRender(drawingContext);
        }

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

        private void LoadDocument()
        {   
            // A title that already starts with a paragraph tag is wrapped in a div instead of a p,
            // so no paragraph ends up nested in a paragraph. For example, "<p>Update</p>" becomes
            // <div style="font-weight:bold"><p>Update</p></div>. A body starting with <p is
            // appended as is after &amp; is turned into &; any other body is wrapped in <p>.
            string div = "p";
            if (!string.IsNullOrEmpty(message_.Title) && message_.Title.StartsWith("<p"))
            {
                div = "div";
            }  
            string html = "<" + div + " style=\"font-weight:bold\">" + message_.Title + "</" + div+">";
           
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
            // The HTML is converted to XAML and loaded through a UTF-8 stream into the
            // XAML-declared Document, replacing its whole content range.
            string xaml = HTMLConverter.HtmlToXamlConverter.ConvertHtmlToXaml(html, false);
            using (MemoryStream stream = new MemoryStream(new UTF8Encoding().GetBytes(xaml)))
            {
                TextRange range = new TextRange(this.Document.ContentStart, this.Document.ContentEnd);
                range.Load(stream, DataFormats.Xaml);
            }
        }

        private void CloseBoxClicked(object sender,MouseButtonEventArgs e)
        {
            DismissFlag.SetForNumberOfDays(this.group, TonopahSettings.Get.CriticalMessageDismissDays);
            OnClose();
        }

        /// <summary>
        /// Pressing Return on the close image takes the same dismiss path as a click. The handler
        /// ignores its arguments, so nulls are passed.
        /// </summary>
        private void CloseButton_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                CloseBoxClicked(null, null);
            }
        }

    }
}
