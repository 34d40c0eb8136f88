/*
 * Lays out a fixed-size WPF alert panel from template data and raises Close when a link in its
 * content is clicked. The constructor builds a three-row grid. The first row is a fixed 70-pixel
 * header holding a localized alert caption, the second is an auto-height row showing today's date,
 * and the third is a star row holding a flow document built from the template elements. The
 * background image and the border span all rows behind the text. Each text is added twice: a plain
 * shadow copy goes underneath and an accessible styled copy sits on top, offset slightly.
 */
namespace PelviMex.AddOns.Templates.Panel
{
	using System;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Media;
	using System.Windows.Media.Effects;
	using AddOn;
	using Utilities.Ui.Presentation;
	using static Utilities.Ui.Presentation.Framework;
	using Utilities.Ui.Presentation.Helpers;
	using View;

	internal class WpfCriticalPanelElement : Grid, IViewCloseable
	{
		public WpfCriticalPanelElement(IViewTemplateData templateData)
		{
			Margin = new Thickness(5);
			Width = 450;
			Height = 280;

			// Used as the left and right margin of both date texts, not as a top margin.
			const int topMargin = 10;

			var bgImage = new AccessibleImage
			{
				Style = UIElementHelper.FindResource("AccessibleImage") as Style,
				Stretch = Stretch.Fill
			};

			// Only image backgrounds set a source; for any other background the image element is
			// still added to the grid, but it stays empty.
			var bg = templateData.Background as IImageBackground;

			if (bg != null)
			{
				bgImage.Source = BitmapImageIgnoreProfile.GetBitmapImage(bg.Path);
				bgImage.Opacity = bg.Opacity;
			}

		
			// A resource reference is used, so the panel background follows the system control
			// brush whenever that brush changes.
			SetResourceReference(BackgroundProperty, SystemColors.ControlBrushKey);

			// The standard "D" format gives the current culture's long date pattern.
			const string timeFormat = "D";

			ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
			RowDefinitions.Add(new RowDefinition { Height = new GridLength(70, GridUnitType.Pixel) });
			RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
			RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });

			SetRow(bgImage, 0);
			// RowDefinitions.Count is 3 at this point, so the image covers the whole panel; it is
			// added first, so it draws behind every later child.
			SetRowSpan(bgImage, RowDefinitions.Count);
			bgImage.Stretch = Stretch.Fill;
			Children.Add(bgImage);

			var innerBorder = new AccessibleBorder
			{
				BorderThickness = new Thickness(3),
				Style = UIElementHelper.FindResource("AddOnAlertPanelBorder") as Style
			};

			SetRow(innerBorder, 0);
			// Spans all three rows so the border frames the header, the date and the content
			// together.
			SetRowSpan(innerBorder, 3);
			Children.Add(innerBorder);

			string date = DateTime.Today.ToString(timeFormat);
			// This is the shadow copy: white text with a light drop shadow, drawn beneath the
			// accessible copy that is added after it.
			var timeTextFirst = new TextBlock
			{
				HorizontalAlignment = HorizontalAlignment.Right,
				VerticalAlignment = VerticalAlignment.Top,
				Text = date,
				Foreground = Brushes.White,
				FontSize = 13,
				Margin = new Thickness(topMargin, 0, topMargin, 0),
				Effect = new DropShadowEffect()
				{
					Color = Colors.LightGray,
					Opacity = 1,
					BlurRadius = 2,
					ShadowDepth = 2
				}
			};

			var timeTextFront = new AccessibleTextBlock
			{
				HorizontalAlignment = HorizontalAlignment.Right,
				VerticalAlignment = VerticalAlignment.Top,
				Text = date,
				Style = UIElementHelper.FindResource("AccessibleWhiteText") as Style,
				FontSize = 13,
				Margin = new Thickness(topMargin, 0, topMargin, 0)
			};

			SetRow(timeTextFirst, 1);
			SetRow(timeTextFront, 1);
			Children.Add(timeTextFirst);
			Children.Add(timeTextFront);

			// When the localization language is "ru", the caption font shrinks from 42 to 34.
			double fontSize = 42;
			if (Core.Instance.Localization.Language == "ru")
			{
				fontSize = 34;
			}

			// The caption is the localized alert string with "!" appended.
			var alertString = Core.Instance.Localization.GetString("homepage.alert.alert") + "!";

			// This is the grey, half-transparent copy at left 64 and bottom 5; the front copy at
			// left 63 and bottom 4 sits one pixel left of it and one pixel lower, giving an offset
			// shadow.
			var alertTextFirst = new TextBlock
			{
				Text = alertString,
				VerticalAlignment = VerticalAlignment.Bottom,
				HorizontalAlignment = HorizontalAlignment.Left,
				Foreground = Brushes.DarkGray,
				FontSize = fontSize,
				FontWeight = FontWeights.Bold,
				Margin = new Thickness(64, 0, 0, 5),
				Opacity = 0.5
			};

			var alertTextFront = new AccessibleTextBlock
			{
				Text = alertString,
				VerticalAlignment = VerticalAlignment.Bottom,
				HorizontalAlignment = HorizontalAlignment.Left,
				Style = UIElementHelper.FindResource("AccessibleAlertText") as Style,
				FontSize = fontSize,
				FontWeight = FontWeights.Bold,
				Margin = new Thickness(63, 1, 0, 4),
			};


			SetRow(alertTextFirst, 0);
			SetRow(alertTextFront, 0);
			Children.Add(alertTextFirst);
			Children.Add(alertTextFront);

			// Placed in the star row, so it takes whatever height of the 280 is left after the
			// 70-pixel header and the date row.
			var viewer = this.CreateFlowDocumentScrollViewer(templateData);
			SetRow(viewer, 2);
			Children.Add(viewer);
		}

		private AccessibleFlowDocumentScrollViewer CreateFlowDocumentScrollViewer(IViewTemplateData templateData)
		{
			var document = DocumentHelper.CreateFlowDocument("Verdana", new Thickness(15, 15, 15, 5));

			document.FontSize = 12;

			var flowDocumentScrollViewer = AccessibleFlowDocumentScrollViewer.Create(document);
			flowDocumentScrollViewer.VerticalAlignment = VerticalAlignment.Top;
			flowDocumentScrollViewer.VerticalContentAlignment = VerticalAlignment.Top;
			flowDocumentScrollViewer.Margin = new Thickness(5);
			// Links inside the elements are wired to OnLinkClick, so following any of them closes
			// the panel.
			UIElementHelper.AddElementsToDocument(templateData.Elements, document, flowDocumentScrollViewer, OnLinkClick);

			return flowDocumentScrollViewer;
		}

		private void OnLinkClick(object sender, System.Windows.RoutedEventArgs e)
		{
			// The action stored on the clicked element's tag runs before Close is raised.
			ElementTagHelper.ExecuteActionOfTaggedElement(sender);
			this.OnClose();
		}

		private void OnClose()
		{
			// Nothing is raised when no handler is subscribed.
			if (this.Close != null)
			{
				this.Close(this, new EventArgs());
			}
		}

		public event EventHandler Close;
	}
}
