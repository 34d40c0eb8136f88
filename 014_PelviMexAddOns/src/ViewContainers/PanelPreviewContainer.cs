/*
 * Hosts a panel preview inside a styled border and dims or highlights it depending on whether its
 * message is new. The constructor looks up the add-on's data. Only when that data is found does it
 * follow IsNewChanged, subscribing again on Loaded and unsubscribing on Unloaded. SetTemplate
 * passes SetContent to a ViewContainerHelper, which places the built element in the content grid
 * and raises OnContentSet. AdjustViewIfNew always does its work on the UI thread.
 */
namespace PelviMex.AddOns.ViewContainers
{
	using System;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Media;
	using System.Windows.Media.Effects;
	using AddOn;
	using DataStore;
	using Utilities.Ui.Presentation;
	using static Utilities.Ui.Presentation.Framework;
	using Utilities.Ui.Presentation.Helpers;
	using View;
	using Color = System.Windows.Media.Color;
	public class PanelPreviewContainer : Grid, IViewContainer
	{
		private readonly IAddOnData addOnData;
		private readonly AccessibleBorder border = new AccessibleBorder();

		private readonly Grid contentGrid = new Grid
		{
			Margin = new Thickness(0),
		};

		public PanelPreviewContainer(IMessageWrapper message)
		{
			this.Message = message;
			this.Name = this.Message.AddOnId.Name;
			this.Tag = ElementTagHelper.CreateFromElement(this, UIElementSignificance.Significant);

			this.border.Child = this.contentGrid;
			this.Children.Add(this.border);

			this.border.Style = UIElementHelper.FindResource("FooterBorder") as Style;
			this.Effect = UIElementHelper.FindResource("PanelPreviewEffect") as Effect;
			this.contentGrid.FocusVisualStyle = UIElementHelper.FindResource("MessageFocusStyle") as Style;

			this.addOnData = Core.Instance.DataStore.GetAddOnData(message.AddOn.ProvideType<IProcessUniqueIdentification>());

			if (this.addOnData != null)
			{
				// Subscribed here and again in OnLoaded; OnLoaded removes the handler first, so it
				// stays attached only once.
				this.addOnData.IsNewChanged += this.AdjustViewIfNew;
				this.Loaded += this.OnLoaded;
				this.Unloaded += this.OnUnloaded;
			}

			this.contentGrid.Focusable = true;
		}

		private void OnLoaded(object sender, RoutedEventArgs e)
		{
			// Removing before adding keeps a single subscription across repeated Loaded events.
			this.addOnData.IsNewChanged -= this.AdjustViewIfNew;
			this.addOnData.IsNewChanged += this.AdjustViewIfNew;
			this.AdjustViewIfNew();
		}

		private void OnUnloaded(object sender, RoutedEventArgs e)
		{
			this.addOnData.IsNewChanged -= this.AdjustViewIfNew;
		}

		private void AdjustViewIfNew()
		{
			// always marshall to the UI thread
			if (Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread)
			{
				// Called from another thread, the method queues itself onto the UI thread and
				// returns without touching any elements.
				Core.Instance.UISynchronization.QueueTask(this.AdjustViewIfNew);
				return;
			}

			// Messages that are not new get an opacity mask with alpha 128 of 255, which shows the
			// content at about half strength.
			if (!this.Message.IsNew())
			{
				// Show max of 50%
				this.contentGrid.OpacityMask = new SolidColorBrush(Color.FromArgb(128, 255, 255, 255));
			}

			// If it's new we must really draw your attention!
			if (this.Message.IsNew() && this.Message.MarketingValue == 0)
			{
				// A new message with zero marketing value gets a 2-pixel frame that is red when
				// severity is above 0.66 and yellow otherwise; for example, 0.7 gives red and 0.66
				// gives yellow.
				this.border.BorderThickness = new Thickness(2);
				this.border.BorderBrush = this.Message.Severity > 0.66 ? Brushes.Red : Brushes.Yellow;
			}
			else
			{
				// In every other case the frame is hidden.
				this.border.BorderThickness = new Thickness(0);
			}
		}

		public IMessageWrapper Message { get; private set; }

		public ITypeProvider AddOn
		{
			get { return this.Message.AddOn; }
		}

		public IViewContainerType ViewContainerType
		{
			get { return PanelPreviewContainerType.Instance; }
		}

		public Grid Content
		{
			get
			{
				return this.contentGrid;
			}

			set
			{
				// Content can only be filled through SetTemplate; assigning this property throws.
				throw new NotSupportedException();
			}
		}

		public event Action OnContentSet;

		public void SetActionItem(IActionItem actionItem)
		{
		}

		public void SetView(IView view)
		{
		}
		
		public Action<IViewTemplateData> SetTemplate(IViewTemplateData templateData)
		{
			var viewContainerHelper = new ViewContainerHelper(this.SetContent);
			return viewContainerHelper.SetTemplate(templateData);
		}

		private void SetContent(UIElement content)
		{
			// Refreshes the new-message styling and then replaces any previous content; null
			// content leaves the grid empty.
			this.AdjustViewIfNew();
			this.contentGrid.Children.Clear();

			if (content != null)
			{
				this.contentGrid.Children.Add(content);
			}

			if (this.OnContentSet != null)
			{
				this.OnContentSet();
			}
		}
	}
}
