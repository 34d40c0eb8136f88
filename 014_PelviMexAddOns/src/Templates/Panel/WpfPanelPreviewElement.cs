/*
 * Builds a small 168 by 109 preview of a panel. It loads the background image the same way the
 * full panel does and adds the first paragraph element as a text block at font size 12. When there
 * is no paragraph with spans, only the background is shown.
 */
namespace PelviMex.AddOns.Templates.Panel
{
	using System.Linq;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Media;
	using AddOn;
	using AddOn.Text;
	using Utilities.Ui.Presentation;
	using static Utilities.Ui.Presentation.Framework;
	using Utilities.Ui.Presentation.Helpers;
	using View;

	internal class WpfPanelPreviewElement : Grid
	{
		private static readonly ILog Log = Core.Instance.GetLogger(typeof(WpfPanelPreviewElement));

		public WpfPanelPreviewElement(IViewTemplateData templateData)
		{
			Width = 168;
			Height = 109;
			var bg = templateData.Background as IImageBackground;

			if (bg != null)
			{
				var image = new AccessibleImage()
				{
					Stretch = Stretch.Fill,
					Style = UIElementHelper.FindResource("AccessibleImage") as Style,
					Opacity = bg.Opacity
				};

				Children.Add(image);

				System.Uri uri;

				if (System.Uri.TryCreate(bg.Path, System.UriKind.RelativeOrAbsolute, out uri) && uri.IsAbsoluteUri)
				{
					try
					{
						image.Source = BitmapImageIgnoreProfile.GetBitmapImage(uri);
					}
					catch (System.IO.IOException iex)
					{
						Log.Error("Error setting image: " + iex);
					}
				}
				else
				{
					Get.ImageManager.GetImage(bg.Path, source => { image.Source = source; });
				}
			}

			SetResourceReference(BackgroundProperty, System.Windows.SystemColors.ControlBrushKey);

			var paragraph = templateData.Elements.OfType<IParagraph2>().FirstOrDefault();

			// Returns early when there is no paragraph or it has no spans, leaving the background
			// as the only content.
			if (paragraph == null || paragraph.Spans.Count <= 0)
			{
				return;
			}

			var textBlock = DocumentHelper.GetTextBlock(paragraph);

			foreach (var inline in textBlock.Inlines)
			{
				// Every inline is set to 12, overriding any sizes that come from the paragraph.
				inline.FontSize = 12;
			}

			// The top margin of 30 starts the text below the upper part of the preview.
			textBlock.Margin = new Thickness(5, 30, 5, 0);
			this.Children.Add(textBlock);
		}
	}
}
