namespace PelviMex.AddOns.Inc.Pages.Home
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;

    /// <summary>
    /// The essentiaks button content
    /// </summary>
    /// <seealso cref="System.Windows.Controls.UserControl"/>
    public partial class EssentialsButtonContent : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EssentialsButtonContent"/> class.
        /// </summary>
        public EssentialsButtonContent()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Gets or sets the essential button's text.
        /// </summary>
        /// <value>
        /// The text.
        /// </value>
        public string Text
        {
            get { return this.TextBlock.Text; }
            set { this.TextBlock.Text = value; }
        }

        /// <summary>
        /// Gets or sets the image source.
        /// </summary>
        /// <value>
        /// The image source.
        /// </value>
        public ImageSource ImageSource
        {
            get { return this.Image.Source; }
            set { this.Image.Source = value; }
        }
    }
}
