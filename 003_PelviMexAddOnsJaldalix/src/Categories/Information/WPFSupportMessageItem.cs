/*
 * Builds and manages the WPF elements for one support-message row: an icon, a title hyperlink, a
 * date, a dismiss link and a separator line. A caller places them into a shared Grid with
 * AddToGrid, shifts them with MoveToRow and takes them out with RemoveFromGrid. The constructor
 * reads the add-on's priority and label, picks the click action and icon images, then builds each
 * element; that order matters because the icon and title read what was picked first. Links keep
 * their action in the element Tag, and OnLinkClick runs whatever the clicked element carries.
 * SetView later rebuilds the title on the UI thread from a view's label.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Shapes;
using PelviMex.Actions;
using PelviMex.AddOn;
using PelviMex.SystemInformation;
using PelviMex.Utilities;
using PelviMex.Utilities.Extensions;
using PelviMex.Utilities.Ui.Presentation;
using PelviMex.Utilities.Ui.Presentation.Helpers;
using PelviMex.View;
using Image = System.Windows.Controls.Image;
using Color = System.Windows.Media.Color;

namespace PelviMex.AddOns.Jaldalix.Categories.Information
{
	internal class WPFSupportMessageItem : IViewContainer
	{
		public TextBlock Title { get; private set; }
		public TextBlock Date { get; private set; }
		public Grid Icon { get; private set; }
		public Grid Line { get; private set; }
		public TextBlock DismissLink { get; private set; }
		public bool IsInSystemHealth { get; private set; }
		/// <summary>
		/// Zero unless the add-on supplies an IPriority; the message list places rows with higher
		/// values first.
		/// </summary>
		public double Priority { get; private set; }
		public bool IsNew { get; private set; }

		private Image overlayImage;
		
		/// <summary>
		/// Action run when the title is clicked; set by SetActionAndIcons and possibly replaced in
		/// SetView.
		/// </summary>
		private IAction clickAction;
		/// <summary>
		/// Image keys handed to the image manager in CreateIcon; both are set by SetActionAndIcons.
		/// </summary>
		private string bgImageLocation;
		private string overlayImageLocation;

		/// <summary>
		/// Hyperlink inside DismissLink, kept so Focus can move keyboard focus onto it.
		/// </summary>
		private AccessibleHyperlink dismissLink;
		/// <summary>
		/// Id and Name must be set before the create steps, because SetActionAndIcons reads Name
		/// and CreateDate and CreateTitle read Id or SafeName. SetActionAndIcons must also precede
		/// CreateIcon and CreateTitle, which use the image keys and clickAction it sets.
		/// </summary>
		public WPFSupportMessageItem(string category, IContextUniqueIdentification id, ITypeProvider addOn)
		{
			this.Id = id;
			this.Name = id.Id;
			IsInSystemHealth = false;
			// Without an IPriority, Priority stays at its default of zero.
			IPriority priority = addOn.ProvideType<IPriority>();
			if(priority != null)
			{
				Priority = priority.Priority;
			}
			
			SetActionAndIcons(category, addOn);
			CreateIcon();
			CreateLine();


			CreateTitle(addOn);
			CreateDate();
			CreateDismissLink();
			IActionItem actionItem = addOn.ProvideType<IActionItem>();
			if(actionItem == null)
			{
				OnNewChanged();
			}
		}

		/// <summary>
		/// Lays the row out as icon, title, date and dismiss link in columns 0 to 3. Line keeps
		/// column 0 and spans all four, and its bottom alignment draws it under the whole row.
		/// </summary>
		public void AddToGrid(Grid grid, int row)
		{
			Grid.SetRow(Icon, row);
			Grid.SetColumn(Icon, 0);
			Grid.SetRow(Title, row);
			Grid.SetColumn(Title, 1);
			Grid.SetRow(Date, row);
			Grid.SetColumn(Date, 2);
			Grid.SetRow(DismissLink, row);
			Grid.SetColumn(DismissLink, 3);
			Grid.SetRow(Line, row);
			Grid.SetColumnSpan(Line, 4);
			grid.Children.Add(Icon);
			grid.Children.Add(Title);
			grid.Children.Add(Date);
			grid.Children.Add(DismissLink);
			grid.Children.Add(Line);
		}

		/// <summary>
		/// Takes out only the five elements; the grid's row definition is left to the caller.
		/// </summary>
		public void RemoveFromGrid(Grid grid)
		{
			grid.Children.Remove(Icon);
			grid.Children.Remove(Title);
			grid.Children.Remove(Date);
			grid.Children.Remove(DismissLink);
			grid.Children.Remove(Line);
		}

		/// <summary>
		/// Only the row changes, so the columns and Line's span set by AddToGrid stay as they were.
		/// </summary>
		public void MoveToRow(int row)
		{
			Grid.SetRow(Icon, row);
			Grid.SetRow(Title, row);
			Grid.SetRow(Date, row);
			Grid.SetRow(DismissLink, row);
			Grid.SetRow(Line, row);
		}

		public void Focus()
		{
			if(dismissLink != null)
			{
				dismissLink.Focus();
			}
		}


		private void OnNewChanged()
		{
		}

		/// <summary>
		/// The hyperlink spans the whole text of DismissLink, from ContentStart to ContentEnd. Its
		/// Tag holds an action that sets this message's dismiss flag to true, and OnLinkClick runs
		/// it on click.
		/// </summary>
		private void CreateDismissLink()
		{
			DismissLink = new TextBlock()
						{
							Text = Core.Instance.Localization.GetString("homepage.messages.dismiss"),
							HorizontalAlignment = HorizontalAlignment.Right,
							VerticalAlignment = VerticalAlignment.Center,
							Margin = new Thickness(5, 0, 5, 0)
						};

			dismissLink = new AccessibleHyperlink(DismissLink.ContentStart, DismissLink.ContentEnd);
			dismissLink.Name = "Dismiss";
			dismissLink.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(Core.Instance.ActionFactory.CreateSetDismissFlag(Id, true)), dismissLink);
			dismissLink.Click += OnLinkClick;
		}

	

		/// <summary>
		/// Looks up the add-on information for Id and shows its FirstLoadedTime as abbreviated
		/// month, two-digit day and four-digit year. The Tag holds a set-message-viewed action with
		/// false, which the list control runs for each item when it renders.
		/// </summary>
		private void CreateDate()
		{
			IViewableAddOnInformation information = Core.Instance.AddOnInformations.FindById<IViewableAddOnInformation>(Id);
			Date = new AccessibleTextBlock()
						{
							Text = information.FirstLoadedTime.ToString("MMM dd, yyyy"),
							Style = UIElementHelper.FindResource("DeEmphasizedText") as Style,
							HorizontalAlignment = HorizontalAlignment.Left,
							VerticalAlignment = VerticalAlignment.Center,
							FontSize = 10,
							Margin = new Thickness(10, 0, 0, 0),
							Name = SafeName
						};
			Date.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(Core.Instance.ActionFactory.CreateSetMessageViewed(Id, false)), Date);
		}

		/// <summary>
		/// The label arrives with markup removed by StripHtml, and a hyperlink is then wrapped
		/// around the whole title text. A click handler is attached only when a click action
		/// exists; otherwise the title is styled but does nothing on click.
		/// </summary>
		private void CreateTitle(ITypeProvider addOn)
		{
			Title = new TextBlock()
						{
							HorizontalAlignment = HorizontalAlignment.Left,
							VerticalAlignment = VerticalAlignment.Center,
							TextWrapping = TextWrapping.NoWrap,
							TextTrimming = TextTrimming.WordEllipsis,
							Margin = new Thickness(10, 0, 0, 0)
						};

			// The add-on has to provide ILabeled, since its Label is read without a check.
			Title.Inlines.Add(new Run(StripHtml(addOn.ProvideType<ILabeled>().Label)));

			AccessibleHyperlink link = new AccessibleHyperlink(Title.ContentStart, Title.ContentEnd);

			link.Style = UIElementHelper.FindResource("TitleHyperlink") as Style;
			link.Name = SafeName;
			// Removes the underline a hyperlink shows by default.
			link.TextDecorations = null;
			if(clickAction != null)
			{
				link.Tag = new ElementTagHelper(new ElementTagWithAction(clickAction));
				link.Click += OnLinkClick;
			}
		}

		/// <summary>
		/// Element names cannot contain '-' or '.', so both become '_'; for example, an Id of
		/// "msg-1.2" gives "msg_1_2".
		/// </summary>
		private string SafeName
		{
			get { return Name.Replace('-', '_').Replace('.', '_'); }
		}

		private void OnLinkClick(object sender, RoutedEventArgs e)
		{
			ElementTagHelper.ExecuteActionOfTaggedElement(sender);
		}

		/// <summary>
		/// Removes every span from '&lt;' to the nearest following '&gt;' on the same line, so
		/// "&lt;b&gt;New&lt;/b&gt; update" becomes "New update". Null or empty input is returned as
		/// it is. Because '.' does not match a newline, a tag split across lines is kept.
		/// </summary>
		private string StripHtml(string title)
		{
			if(!String.IsNullOrEmpty(title))
			{
				
				Regex utf8EncodingRe = new Regex(@"\<.*?\>");
				foreach(Match match in utf8EncodingRe.Matches(title))
				{
					// Replace drops every occurrence of the matched tag, so a repeated tag is
					// already gone after its first match.
					title = title.Replace(match.Value, "");
				}
			}
			return title;
		}

		
		
		/// <summary>
		/// Builds a 22 by 22 grid whose background is the background image. The overlay image
		/// becomes its child only when the image manager supplies a non-null source.
		/// </summary>
		private void CreateIcon()
		{
			Icon = new Grid()
						{

							Height = 22,
							Width = 22,

						};
			Framework.Get.ImageManager.GetImage(overlayImageLocation, delegate(ImageSource image)
												   {
													   var img1 = image;
													   double size = 22;
													   if(img1 != null)
													   {
														   overlayImage = new Image
																		  {
																			  Source = img1,
																			  Height = size,
																			  Width = size,
																		  };
														   
														   Icon.Children.Add(overlayImage);
													   }
												   });

			Framework.Get.ImageManager.GetImage(bgImageLocation, delegate(ImageSource img2)
				{
					Icon.Background = new ImageBrush(img2);
				});





		}

		/// <summary>
		/// The opacity mask fades the separator in over the first 5% of its width and out over the
		/// last 5%. The gradient runs horizontally because the angle is 0.
		/// </summary>
		private void CreateLine()
		{
			GradientStopCollection gradients = new GradientStopCollection();
			gradients.Add(new GradientStop(Colors.Transparent, 0.0));
			gradients.Add(new GradientStop(Colors.Black, 0.05));
			gradients.Add(new GradientStop(Colors.Black, 0.95));
			gradients.Add(new GradientStop(Colors.Transparent, 1.0));
			Line = new Grid()
			{
				OpacityMask = new LinearGradientBrush(gradients, 0.0),
				VerticalAlignment = VerticalAlignment.Bottom
			};

			// Two one-pixel lines are stretched across the width: a light gray one, and a darker
			// one whose -1 bottom margin sets it one pixel lower, giving a two-tone edge.
			Line outer = new Line()
						{
							Height = 1,
							VerticalAlignment = VerticalAlignment.Bottom,
							Stroke = new SolidColorBrush(Color.FromRgb(231, 231, 231)),
							Stretch = Stretch.Fill,
							X1 = 0,
							X2 = 1,
							Y1 = 0,
							Y2 = 0,
						};

			Line inner = new Line()
						 {
							 Height = 1,
							 VerticalAlignment = VerticalAlignment.Bottom,
							 Stroke = new SolidColorBrush(Color.FromRgb(186, 186, 186)),
							 Margin = new Thickness(0, 0, 0, -1),
							 Stretch = Stretch.Fill,
							 X1 = 0,
							 X2 = 1,
							 Y1 = 0,
							 Y2 = 0,
						 };
			Line.Children.Add(outer);
			Line.Children.Add(inner);
		}






		public string Name { get; private set; }
		public IContextUniqueIdentification Id { get; private set; }

		/// <summary>
		/// Every item gets the gray background. An add-on that provides a navigation link uses that
		/// link's action with the external-link overlay; any other add-on opens the Value panel for
		/// this item's Name.
		/// </summary>
		private void SetActionAndIcons(string category, ITypeProvider addOn)
		{
			bgImageLocation = "jaldalix\\msg_icon_bg_gray";
			var viewlink = addOn.ProvideType<IViewNavigationLink>();
			if(viewlink != null)
			{
				clickAction = viewlink.Action;
				overlayImageLocation = "jaldalix\\external_link";
			}
			else
			{
				overlayImageLocation = "jaldalix\\evritra_value_small_msgs";
				clickAction = Core.Instance.ActionFactory.CreateShowPanel("PelviMex.AddOns.Jaldalix.Value", Name);
			}
			
		}

		public void SetActionItem(IActionItem actionItem)
		{
		}

		public Action<IViewTemplateData> SetTemplate(IViewTemplateData templateData)
		{
			return null;
		}

		/// <summary>
		/// Reads the view's label and looks up the loaded add-on for its process id on the calling
		/// thread, then rebuilds the title on the UI thread. Clearing the inlines discards the old
		/// hyperlink, so a new one is built with the same style and name.
		/// </summary>
		public void SetView(IView view)
		{
			IProcessUniqueIdentification puid = view.RequireInterface<IProcessUniqueIdentification>();
			ITypeProvider typeProvider = Core.Instance.AddOnLoader.GetLoadedAddOnById(puid);
			// The view has to implement ILabeled, as the cast result is used without a check.
			ILabeled labeled = view as ILabeled;
			string updatedLabel = labeled.Label;
			Core.Instance.UISynchronization.QueueTask(
				delegate
					{
						Title.Inlines.Clear();
						Title.Inlines.Add(new Run(StripHtml(updatedLabel)));

						AccessibleHyperlink link = new AccessibleHyperlink(Title.ContentStart, Title.ContentEnd);
						link.Style = UIElementHelper.FindResource("TitleHyperlink") as Style;
						link.TextDecorations = null;
						link.Name = SafeName;
						// A navigation link from the add-on replaces clickAction; otherwise the
						// previous action is kept.
						if(typeProvider.ProvideType<IViewNavigationLink>() != null)
						{
							clickAction = typeProvider.ProvideType<IViewNavigationLink>().Action;
						}
						if(clickAction != null)
						{
							link.Tag = new ElementTagHelper(new ElementTagWithAction(clickAction));
						}
						link.Click += OnLinkClick;
					});
		}

		public IViewContainerType ViewContainerType
		{
			get { return WPFSupportMessageItemContainerType.Instance; }
		}
	}
}
