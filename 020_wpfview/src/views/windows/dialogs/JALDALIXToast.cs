/*
 * Shows a borderless, topmost toast that grows up from the bottom-right of the primary screen's
 * working area, then shrinks back down and closes. It shows a title, a description and one action
 * link. OnLoad collapses the form to a thin strip and starts the open animation, which grows it to
 * full height and then starts the timeout countdown if TimeoutInSeconds is positive. The
 * countdown, or a click on the link or close image, starts the close animation, which ends by
 * calling Close. OnClosing cancels every close until that animation has finished. OnClosed turns
 * the recorded outcome into DialogResult and raises the body's Closed event, so
 * ShowDialogWithTimeout returns true only after the link was clicked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Microsoft.Win32;
using PelviMex.Actions;
using PelviMex.GAPI;
using PelviMex.View;
using meldanix.controllers.actions.pagenav;
using meldanix.helpers;
using meldanix.interfaces;
using meldanix.models.properties;
using meldanix.views.custom.utilities;
using UtilDPIFactor = meldanix.helpers.Utilities.UtilDPIFactor;
using Color = System.Drawing.Color;

namespace wpfview.views.windows.dialogs
{
    public class JALDALIXToast : Form, IToastWindow, IToastBody
    {
        // constructor
        public JALDALIXToast()
        {
            InitializeComponent();

            // Double buffering keeps the rounded background from flickering while the animation
            // timers resize the form every 20 ms.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);

            applicationIcon.Image = ImageManagerFactory.GetImage("evritra_logo");
            closeImage.Image = ImageManagerFactory.GetImage("close_button");

            // SystemEvents is a static event source, so this handler is removed again in
            // Dispose(bool).
            SystemEvents.UserPreferenceChanging += SystemEvents_UserPreferenceChanging;

            Name = "Toast";
            Tag = ElementTagHelper.CreateFromElement(this, UIElementSignificance.MAJOR);
            NameAndTagElement(closeImage, "CloseButton");
            NameAndTagElement(linkLabel, "Link");
        }

        private static void NameAndTagElement(Control c, string name)
        {
            c.Name = name;
            // The tag wraps a subpage named after the element, which ExecuteActionOfTaggedElement
            // runs when the close image or link is clicked.
            c.Tag = ElementTagHelper.CreateFromElement((ISingleActionContainer)new ElementTagWithAction(new SubpageSimple(name, SubpageUpdates.DISABLE_ALL, "")), c);
        }

        private void SystemEvents_UserPreferenceChanging(object sender, UserPreferenceChangingEventArgs e)
        {
            // Only colour changes rebuild the brushes; other preference categories are ignored.
            if (e.Category == UserPreferenceCategory.Color)
            {
                UpdateBrushes();
            }
        }

        /// <summary>
        /// The old brush and pen are disposed before new ones are built, except the shared
        /// SystemBrushes and SystemPens objects, which must not be disposed. This runs from the
        /// ToastSeverity setter, from OnLoad and on colour changes, so it returns early once the
        /// form is disposed.
        /// </summary>
        private void UpdateBrushes()
        {
            if (IsDisposed)
            {
                return;
            }

            if (backgroundBrush != null && backgroundBrush != SystemBrushes.Window)
            {
                backgroundBrush.Dispose();
            }
            if (outlinePen != null && outlinePen != SystemPens.WindowFrame)
            {
                outlinePen.Dispose();
            }

            switch (ToastSeverity)
            {
                case Severity.OK:
                    // The 90-degree angle gives a vertical gradient over a rectangle of
                    // PreferredSize, from the lighter first colour at the top to the darker second
                    // colour.
                    backgroundBrush = new LinearGradientBrush(new Rectangle(Point.Empty, PreferredSize), Color.FromArgb(248, 255, 248), Color.FromArgb(177, 247, 177), 90);
                    outlinePen = new Pen(Color.FromArgb(0, 255, 0));
                    statusIcon.Image = ImageManagerFactory.GetImage("circle_green_tick");
                    break;

                case Severity.INFO:
                    backgroundBrush = new LinearGradientBrush(new Rectangle(Point.Empty, PreferredSize), Color.FromArgb(255, 251, 224), Color.FromArgb(243, 225, 72), 90);
                    outlinePen = new Pen(Color.FromArgb(255, 255, 0));
                    statusIcon.Image = ImageManagerFactory.GetImage("circle_yellow_bang");
                    break;

                case Severity.ERROR:
                    backgroundBrush = new LinearGradientBrush(new Rectangle(Point.Empty, PreferredSize), Color.FromArgb(255, 239, 208), Color.FromArgb(239, 163, 80), 90);
                    outlinePen = new Pen(Color.FromArgb(193, 100, 0));
                    statusIcon.Image = ImageManagerFactory.GetImage("circle_red_x");
                    break;

                default:
                    // Any Severity other than OK, INFO or ERROR throws.
                    throw new ArgumentOutOfRangeException();
            }

            // In high contrast the coloured brush and pen just built are replaced by the system
            // window colours; the severity icon is kept.
            if (SystemInformation.HighContrast)
            {
                backgroundBrush.Dispose();
                outlinePen.Dispose();
                backgroundBrush = SystemBrushes.Window;
                outlinePen = SystemPens.WindowFrame;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var displayRectangle = ClientRectangle;
            // Shrinking by one pixel keeps the outline's right and bottom edges inside the client
            // area.
            displayRectangle.Width -= 1;
            displayRectangle.Height -= 1;
            // The corner radius scales with DPI, e.g. a factor of 1.5 gives 6 pixels.
            using (GraphicsPath path = GraphicsUtility.RoundACorner(displayRectangle, (int)(4 * UtilDPIFactor.getDPIFactor()), GraphicsUtility.CurveType.All))
            {
                e.Graphics.FillPath(backgroundBrush, path);
                e.Graphics.DrawPath(outlinePen, path);
            }

            base.OnPaint(e);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The form scales itself because AutoScaleMode is None, e.g. 383x163 at a factor of
            // 1.25 becomes 478x203.
            Height = (int)(Height * UtilDPIFactor.getDPIFactor());
            Width = (int)(Width * UtilDPIFactor.getDPIFactor());

            UpdateBrushes();

            closeTimer = new Timer();
            // With a timeout of zero or less the interval is not set and the countdown never
            // starts, so the toast stays until the user closes it.
            if (TimeoutInSeconds > 0)
            {
                closeTimer.Interval = (TimeoutInSeconds * 1000);
            }
            closeTimer.Tick += CloseTimerTick;

            openAnimationTimer = new Timer();
            openAnimationTimer.Interval = 20;
            openAnimationTimer.Tick += OpenAnimationTimerTick;

            closeAnimationTimer = new Timer();
            closeAnimationTimer.Interval = 20;
            closeAnimationTimer.Tick += CloseAnimationTimerTick;

            Rectangle screenRect = Screen.PrimaryScreen.WorkingArea; //we get the working area now instead of Bounds, little bit more free space in the screen to blame relating to the scale setting
            // Full height is saved before collapsing; the open animation uses it as its target.
            _originalHeight = Height;
            // AutoSize must be off, otherwise the form could not be made smaller than its content.
            AutoSize = false;
            int margin = (int)(10 * UtilDPIFactor.getDPIFactor());
            // Collapses to a strip margin pixels tall, right-aligned, with its bottom on the
            // working area's bottom edge.
            Bounds = new Rectangle(screenRect.Right - Width, screenRect.Bottom - margin, Width, margin);

            openAnimationTimer.Start();
        }

        private void CloseAnimationTimerTick(object sender, EventArgs e)
        {
            int newHeight = Height;
            newHeight -= (int)(4 * UtilDPIFactor.getDPIFactor());
            // The 10-pixel floor is not DPI-scaled. The flag is set before Close so that OnClosing
            // lets this close through.
            if (newHeight <= 10)
            {
                closeAnimationTimer.Stop();
                newHeight = 0;
                _closeAnimationHasRun = true;
                Close();
            }
            // Moving Top by the height change keeps the bottom edge fixed, e.g. shrinking from 100
            // to 96 moves Top down by 4.
            Bounds = new Rectangle(Left, Top - (newHeight - Height), Width, newHeight);
        }

        private void OpenAnimationTimerTick(object sender, EventArgs e)
        {
            int newHeight = Height;
            newHeight += (int)(4 * UtilDPIFactor.getDPIFactor());
            // Height is clamped to the saved full height, and reaching it starts the countdown.
            // Restarting this timer from MouseEntered at full height therefore stops it on the
            // next tick and restarts the countdown.
            if (newHeight >= _originalHeight)
            {
                openAnimationTimer.Stop();
                newHeight = _originalHeight;
                if (TimeoutInSeconds > 0)
                {
                    closeTimer.Start();
                }
            }
            Bounds = new Rectangle(Left, Top - (newHeight - Height), Width, newHeight);
        }

        private void CloseTimerTick(object sender, EventArgs e)
        {
            // While the cursor is over the toast the tick does nothing and the timer stays
            // running, so the check repeats after each interval.
            if (Bounds.Contains(Cursor.Position))
            {
                return;
            }
            closeTimer.Stop();
            closeAnimationTimer.Start();
        }

        private void LinkLabelLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The countdown is stopped so it cannot also start the close animation. Setting OK
            // before the animation stops a hover from reopening the toast and makes OnClosed
            // report OK.
            closeTimer.Stop();
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
            ActionClicked?.Invoke();
            dialogResult = DialogResult.OK;
            closeAnimationTimer.Start();
        }

        private void CloseButtonClicked(object sender, EventArgs e)
        {
            closeTimer.Stop();
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
            dialogResult = DialogResult.Cancel;
            closeAnimationTimer.Start();
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // A close that arrives while the countdown is still running, i.e. not through the
            // close animation, is recorded as Cancel.
            if (closeTimer.Enabled)
            {
                dialogResult = DialogResult.Cancel;
            }

            closeTimer.Stop();
            //prevent win32 self animation for closing
            e.Cancel = !_closeAnimationHasRun;
            // A cancelled close is turned into the close animation, whose last tick calls Close
            // again with the flag set.
            if (e.Cancel)
            {
                closeAnimationTimer.Start();
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            // If no result was recorded, as on the timeout path, the outcome is Abort.
            if (dialogResult == default(DialogResult))
            {
                dialogResult = DialogResult.Abort;
            }
            DialogResult = dialogResult;
            bodyClosed?.Invoke();
        }

        private void MouseEntered(object sender, EventArgs e)
        {
            // After a link or close click the close has been chosen, so hovering no longer
            // reverses it.
            if (dialogResult == DialogResult.OK || dialogResult == DialogResult.Cancel)
            {
                return;
            }
            closeTimer.Stop();
            closeAnimationTimer.Stop();
            // Hovering during the close animation reverses it: the open animation grows the toast
            // back to full height.
            openAnimationTimer.Start();
        }

        /// <summary>
        /// Interface members this toast has no use for only write a log entry.
        /// </summary>
        public string StatusImage { get { LOG.Info("StatusImage get not used on this toast"); return ""; } set => LOG.Info("StatusImage set not used on this toast: " + value); }
        public string StatusTitle { get => titleLabel.Text; set => titleLabel.Text = value; }
        public string StatusDescription { get => textLabel.Text; set => textLabel.Text = value; }
        public string ActionText { get => linkLabel.Text; set => linkLabel.Text = value; }
        public IAction Action { get; set; }
        public int TimeoutInSeconds { get; set; }
        /// <summary>
        /// Setting the severity rebuilds the brushes and the icon at once, sized from the current
        /// PreferredSize.
        /// </summary>
        public Severity ToastSeverity { get => _toastSeverity; set { _toastSeverity = value; UpdateBrushes(); } }

        /// <summary>
        /// ShowDialog blocks until the toast closes; only a link click (OK) gives true, while
        /// Cancel and Abort give false.
        /// </summary>
        public bool? ShowDialogWithTimeout() => ShowDialog() == DialogResult.OK;

        public IToastBody Body => this;
        public bool IsExpanded { set => LOG.Info("IsExpanded set not used on this toast: " + value); }
        public string ToastType { get; set; }
        public void SetVisibleMessages(IEnumerable<PelviMex.AddOn.IMessageWrapper> visibleMessages) => LOG.Info("SetVisibleMessages not used on this toast");
        void IToastBody.UpdateBrushes() => UpdateBrushes();
        public event PelviMex.ExecuteOperationDelegate ActionClicked;
        private PelviMex.ExecuteOperationDelegate bodyClosed;
        /// <summary>
        /// The explicit interface event stores handlers in bodyClosed, which OnClosed raises.
        /// </summary>
        event PelviMex.ExecuteOperationDelegate IToastBody.Closed { add => bodyClosed += value; remove => bodyClosed -= value; }

        // vars
        private static readonly MeldanixLog LOG = MeldanixLog.GetLogger(typeof(JALDALIXToast));

        private Timer closeTimer;
        private Timer openAnimationTimer;
        private Timer closeAnimationTimer;

        /// <summary>
        /// The outcome recorded by the handlers; it stays at default until a click, an early close
        /// or OnClosed sets it.
        /// </summary>
        private DialogResult dialogResult;
        private Brush backgroundBrush;
        private Pen outlinePen;
        /// <summary>
        /// Set only by the last tick of the close animation; OnClosing lets a close through only
        /// after that.
        /// </summary>
        private bool _closeAnimationHasRun;
        private int _originalHeight;
        private Severity _toastSeverity;

        ///DESIGNER CODE
        ///
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Unsubscribes from the static SystemEvents only on explicit disposal.
            if (disposing)
                SystemEvents.UserPreferenceChanging -= SystemEvents_UserPreferenceChanging;
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.applicationIcon = new PictureBox();
            this.titleLabel = new Label();
            this.closeImage = new PictureBox();
            this.statusIcon = new PictureBox();
            this.textLabel = new Label();
            this.linkLabel = new LinkLabel();
            this.infoImage = new PictureBox();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.applicationIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.infoImage)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.applicationIcon, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.titleLabel, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.closeImage, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.statusIcon, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.textLabel, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.linkLabel, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.infoImage, 1, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(383, 163);
            this.tableLayoutPanel1.TabIndex = 0;
            this.tableLayoutPanel1.MouseEnter += new System.EventHandler(this.MouseEntered);
            // 
            // applicationIcon
            // 
            this.applicationIcon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.applicationIcon.Location = new System.Drawing.Point(10, 10);
            this.applicationIcon.Margin = new System.Windows.Forms.Padding(10, 10, 8, 12);
            this.applicationIcon.Name = "applicationIcon";
            this.applicationIcon.Size = new System.Drawing.Size(50, 50);
            this.applicationIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.applicationIcon.TabIndex = 0;
            this.applicationIcon.TabStop = false;
            this.applicationIcon.MouseEnter += new System.EventHandler(this.MouseEntered); // all handler
            // 
            // titleLabel
            // 
            this.titleLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.titleLabel.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.titleLabel, 2);
            this.titleLabel.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.titleLabel.Location = new System.Drawing.Point(71, 28);
            this.titleLabel.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(74, 20);
            this.titleLabel.TabIndex = 1;
            this.titleLabel.Text = "titleLabel";
            this.titleLabel.MouseEnter += new System.EventHandler(this.MouseEntered); // all handler
            // 
            // closeImage
            // 
            this.closeImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.closeImage.Location = new System.Drawing.Point(368, 5);
            this.closeImage.Margin = new System.Windows.Forms.Padding(3, 5, 5, 3);
            this.closeImage.Name = "closeImage";
            this.closeImage.Size = new System.Drawing.Size(24, 24);
            this.closeImage.TabIndex = 2;
            this.closeImage.TabStop = false;
            this.closeImage.Click += new System.EventHandler(this.CloseButtonClicked);
            this.closeImage.MouseEnter += new System.EventHandler(this.MouseEntered); // all handler
            // 
            // statusIcon
            // 
            this.statusIcon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.statusIcon.Location = new System.Drawing.Point(76, 75);
            this.statusIcon.Margin = new System.Windows.Forms.Padding(8, 3, 1, 5);
            this.statusIcon.Name = "statusIcon";
            this.statusIcon.Size = new System.Drawing.Size(24, 24);
            this.statusIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.statusIcon.TabIndex = 3;
            this.statusIcon.TabStop = false;
            this.statusIcon.MouseEnter += new System.EventHandler(this.MouseEntered); // all handler
            // 
            // textLabel
            // 
            this.textLabel.AutoSize = true;
            this.textLabel.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textLabel.Location = new System.Drawing.Point(104, 78);
            this.textLabel.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.textLabel.Name = "textLabel";
            this.textLabel.Size = new System.Drawing.Size(71, 19);
            this.textLabel.TabIndex = 4;
            this.textLabel.Text = "textLabel";
            this.textLabel.MouseEnter += new System.EventHandler(this.MouseEntered); // all handler
            // 
            // linkLabel
            // 
            this.linkLabel.AutoSize = true;
            this.linkLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabel.Location = new System.Drawing.Point(104, 109);
            this.linkLabel.Margin = new System.Windows.Forms.Padding(3, 5, 3, 34);
            this.linkLabel.Name = "linkLabel";
            this.linkLabel.Size = new System.Drawing.Size(64, 17);
            this.linkLabel.TabIndex = 5;
            this.linkLabel.TabStop = true;
            this.linkLabel.Text = "linkLabel";
            this.linkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabelLinkClicked);
            this.linkLabel.MouseEnter += new System.EventHandler(this.MouseEntered); // all handler
            // 
            // infoImage
            // 
            this.infoImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.infoImage.Location = new System.Drawing.Point(76, 109);
            this.infoImage.Margin = new System.Windows.Forms.Padding(8, 5, 1, 13);
            this.infoImage.Name = "infoImage";
            this.infoImage.Size = new System.Drawing.Size(24, 24);
            this.infoImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.infoImage.TabIndex = 3;
            this.infoImage.TabStop = false;
            this.infoImage.MouseEnter += new System.EventHandler(this.MouseEntered); // all handler
            // 
            // Toast
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.HotPink;
            this.ClientSize = new System.Drawing.Size(383, 163);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "WeeklyForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Form1";
            this.TopMost = true;
            this.TransparencyKey = System.Drawing.Color.HotPink;
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.applicationIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.infoImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private TableLayoutPanel tableLayoutPanel1;
        private PictureBox applicationIcon;
        private Label titleLabel;
        private PictureBox closeImage;
        private PictureBox statusIcon;
        private Label textLabel;
        private LinkLabel linkLabel;
        private PictureBox infoImage;
        private System.ComponentModel.IContainer components;
    }
}
