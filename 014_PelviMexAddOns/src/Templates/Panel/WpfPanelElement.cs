/*
 * Builds a fixed-size WPF panel from template data. It has an optional background image, a styled
 * border, and a flow document of every element that is not a horizontal panel. Each horizontal
 * panel element gets its own extra row below the document. The background loads directly when its
 * path is an absolute URI and otherwise through a callback from the image manager. Buttons and
 * links run the tagged element's action and then raise Close.
 */
namespace PelviMex.AddOns.Templates.Panel
{
	using System;
	using System.Linq;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Media;
	using AddOn;
	using Utilities.Ui.Presentation;
	using static Utilities.Ui.Presentation.Framework;
	using Utilities.Ui.Presentation.Helpers;
	using View;

	internal class WpfPanelElement : Grid, IViewCloseable
	{
		private static readonly ILog Log = Core.Instance.GetLogger(typeof(WpfPanelElement));

		public WpfPanelElement(IViewTemplateData templateData)
		{

			Margin = new Thickness(5);
			Width = 450;
			Height = 280;

			AccessibleImage bgImage = null;
			var bg = templateData.Background as IImageBackground;

			if (bg != null)
			{
				bgImage = new AccessibleImage
				{
					Stretch = Stretch.Fill,
					Style = UIElementHelper.FindResource("AccessibleImage") as Style,
					Opacity = bg.Opacity
				};

				Children.Add(bgImage);

				Uri uri;

				// An absolute URI loads right away, and an IOException is only logged, leaving the
				// image empty; any other path goes to the image manager, whose callback sets the
				// source later.
				if (Uri.TryCreate(bg.Path, UriKind.RelativeOrAbsolute, out uri) && uri.IsAbsoluteUri)
				{
					try
					{
						bgImage.Source = BitmapImageIgnoreProfile.GetBitmapImage(uri);
					}
					catch (System.IO.IOException iex)
					{
						Log.Error("Error setting image: " + iex);
					}
				}
				else
				{
					Get.ImageManager.GetImage(bg.Path, source => { bgImage.Source = source; });
				}
			}

			SetResourceReference(BackgroundProperty, SystemColors.ControlBrushKey);

			var border = new AccessibleBorder
			{
				BorderThickness = new Thickness(3),
				Style = UIElementHelper.FindResource("AddOnPanelBorder") as Style
			};

			Children.Add(border);

			var docViewer = this.GetFlowDocumentScrollViewer(templateData);

			// Row 0 takes the remaining height for the document; children with no row set stay in
			// row 0.
			RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
			Children.Add(docViewer);

			// Each horizontal panel adds an auto-height row, so two panels give rows 1 and 2 under
			// the document; the row is added even when no element comes back for it.
			foreach (var panel in templateData.Elements.OfType<IHorizontalPanel>())
			{
				RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });

				var uiElement = UIElementHelper.GetFrameworkElement(panel, docViewer, this.OnButtonClick);
				if (uiElement != null)
				{
					Grid.SetRow(uiElement, RowDefinitions.Count - 1);
					Children.Add(uiElement);
				}
			}

			// Row spans are set only now, once the final row count is known, so the border and the
			// image cover every row.
			Grid.SetRowSpan(border, RowDefinitions.Count);

			if (bgImage != null)
			{
				Grid.SetRowSpan(bgImage, RowDefinitions.Count);
			}

			// While the panel is disabled, the document viewer stops taking keyboard focus.
			IsEnabledChanged += (a, b) =>
			{
				docViewer.Focusable = IsEnabled;
			};
		}

		private void OnButtonClick(object sender, System.Windows.RoutedEventArgs e)
		{
			ElementTagHelper.ExecuteActionOfTaggedElement(sender);
			this.OnClose();
		}

		private AccessibleFlowDocumentScrollViewer GetFlowDocumentScrollViewer(IViewTemplateData templateData)
		{
			var document = DocumentHelper.CreateFlowDocument("Verdana", new Thickness(10));

			document.FontSize = 13;

			// Horizontal panels are left out here because the constructor puts them in rows of
			// their own.
			var elements = templateData.Elements.Where(element => element as IHorizontalPanel == null);

			var aViewer = AccessibleFlowDocumentScrollViewer.Create(document);
			var firstElement = elements.FirstOrDefault();
			// Adds the first element's top margin to the viewer's top: a top margin of 10 gives
			// (5, 15, 5, 5), and no element or no margin gives 5 all round.
			aViewer.Margin = firstElement == null || firstElement.Margin == null ? new Thickness(5) : new Thickness(5, 5 + firstElement.Margin.Top, 5, 5);
			UIElementHelper.AddElementsToDocument(elements, document, aViewer, this.OnButtonClick);

			return aViewer;
		}

		private void OnClose()
		{
			if (this.Close != null)
			{
				this.Close(this, new EventArgs());
			}
		}

		public event EventHandler Close;
	}
}
