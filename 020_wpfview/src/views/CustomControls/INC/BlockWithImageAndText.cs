/*
 * A radio button that shows an image above a wrapping label. The image is supplied from code and
 * is mirrored horizontally when the current UI language reads right to left.
 */
namespace wpfview.views.CustomControls.INC
{
	public partial class BlockWithImageAndText : System.Windows.Controls.RadioButton
	{
		public BlockWithImageAndText()
		{
			InitializeComponent();
		}

		public void SetImageSource(System.Windows.Media.ImageSource source)
		{
			this.TheImage.Source = source;
            // FlowDirection is only ever set to RightToLeft, never back. A later call made while a
            // left-to-right language is active therefore keeps the earlier mirroring.
            if (PelviMex.Core.Instance.Localization.IsRtlLanguage)
            {
                this.TheImage.FlowDirection = System.Windows.FlowDirection.RightToLeft;
            }
		}
	}
}
