/*
 * Renders one home-page tile as a clickable button for an add-on that supplies an action item. The
 * constructor reads the add-on's name, action, priority, label and icon. SetActionItem stores the
 * item, shows its status and follows its StatusChanged event. The delegate returned by SetTemplate
 * later places the view's content and re-applies that status. Every status change goes through
 * SetStatus on the UI thread, which picks the status image; clicking runs the action stored in
 * Tag, and size changes switch between a compact and a full layout.
 */
namespace PelviMex.AddOns.Pages.Home
{
	using System.Diagnostics.CodeAnalysis;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Media;
	using Color = System.Windows.Media.Color;
	using PelviMex.Actions;
	using PelviMex.AddOn;
	using PelviMex.View;
	using PelviMex.Utilities.Ui.Presentation;
	using PelviMex.Utilities.Ui.Presentation.Helpers;
	using System.Windows.Media.Animation;
	using System.Timers;
	using System;

	/// <summary>
	/// Interaction logic for ActionItemSummaryContainer.xaml
	/// </summary>
	public partial class ActionItemSummaryContainer : Button, IViewContainer
	{
		/// <summary>
		/// The default is Executing, which SetStatus treats as a busy state, so the first status
		/// passed to SetStatus is always accepted.
		/// </summary>
		public static readonly DependencyProperty StatusProperty = DependencyProperty.Register("Status", typeof(ActionItemStatus), typeof(ActionItemSummaryContainer), new UIPropertyMetadata(ActionItemStatus.Executing));
		public static readonly DependencyProperty OverlayColorProperty = DependencyProperty.Register("OverlayColor", typeof(Color), typeof(ActionItemSummaryContainer), new UIPropertyMetadata(Colors.Transparent));
		public static readonly DependencyProperty TitleProperty = DependencyProperty.Register("Title", typeof(string), typeof(ActionItemSummaryContainer), new UIPropertyMetadata(""));
		public static readonly DependencyProperty StatusImageProperty = DependencyProperty.Register("StatusImage", typeof(ImageSource), typeof(ActionItemSummaryContainer), new UIPropertyMetadata(null));
		public static readonly DependencyProperty IconProperty = DependencyProperty.Register("Icon", typeof(ImageSource), typeof(ActionItemSummaryContainer), new UIPropertyMetadata(null));
		/// <summary>
		/// ContentVisibility, TitleMargin, ImageMargin and TitleFontSize are written by
		/// OnSizeChanged; these defaults hold only until the first size change.
		/// </summary>
		public static readonly DependencyProperty ContentVisibilityProperty = DependencyProperty.Register("ContentVisibility", typeof(Visibility), typeof(ActionItemSummaryContainer), new UIPropertyMetadata(Visibility.Visible));
		public static readonly DependencyProperty TitleMarginProperty = DependencyProperty.Register("TitleMargin", typeof(Thickness), typeof(ActionItemSummaryContainer), new UIPropertyMetadata(new Thickness(0)));
		public static readonly DependencyProperty ImageMarginProperty = DependencyProperty.Register("ImageMargin", typeof(Thickness), typeof(ActionItemSummaryContainer), new UIPropertyMetadata(new Thickness(0)));
		public static readonly DependencyProperty TitleFontSizeProperty = DependencyProperty.Register("TitleFontSize", typeof(double), typeof(ActionItemSummaryContainer), new UIPropertyMetadata(16d));

		//used to keep track of priority
		public readonly double Priority;

		/// <summary>
		/// Set by SetActionItem and read again by WrapSetTemplateAction, which therefore expects
		/// SetActionItem to have run before the template delegate is invoked.
		/// </summary>
		private IActionItem _actionItem;

		/// <summary>
		/// Raised at the end of SetContent, once the new content and tooltip are in place.
		/// </summary>
		public event System.EventHandler ContentSet;

		public ActionItemStatus Status
		{
			get { return (ActionItemStatus)GetValue(StatusProperty); }
			// Only SetStatus writes Status, so every change passes through the busy-state rule
			// there.
			private set { SetValue(StatusProperty, value); }
		}

		public Color OverlayColor
		{
			get { return (Color)GetValue(OverlayColorProperty); }
			set { SetValue(OverlayColorProperty, value); }
		}

		public string Title
		{
			get { return (string)GetValue(TitleProperty); }
			set { SetValue(TitleProperty, value); }
		}

		public ImageSource StatusImage
		{
			get { return (ImageSource)GetValue(StatusImageProperty); }
			set { SetValue(StatusImageProperty, value); }
		}

		public ImageSource Icon
		{
			get { return (ImageSource)GetValue(IconProperty); }
			set { SetValue(IconProperty, value); }
		}

		public Visibility ContentVisibility
		{
			get { return (Visibility)GetValue(ContentVisibilityProperty); }
			set { SetValue(ContentVisibilityProperty, value); }
		}

		public Thickness TitleMargin
		{
			get { return (Thickness)GetValue(TitleMarginProperty); }
			set { SetValue(TitleMarginProperty, value); }
		}

		public Thickness ImageMargin
		{
			get { return (Thickness)GetValue(ImageMarginProperty); }
			set { SetValue(ImageMarginProperty, value); }
		}

		public double TitleFontSize
		{
			get { return (double)GetValue(TitleFontSizeProperty); }
			set { SetValue(TitleFontSizeProperty, value); }
		}

		/// <summary>
		/// Default constructor
		/// </summary>
		private ActionItemSummaryContainer()
		{
			InitializeComponent();

			// Assigned after InitializeComponent, so this dictionary replaces whatever Resources
			// the XAML set rather than merging with them.
			Resources = new ResourceDictionary() { Source = new System.Uri("/PelviMex.AddOns;component/Pages/Home/OTSContainerStyle.xaml", System.UriKind.Relative) };
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public ActionItemSummaryContainer(ITypeProvider addOn)
			: this()
		{
			Name = addOn.ProvideType<IContextUniqueIdentification>().Name;

			// Fallback: unless the add-on supplies an IContainer<IAction>, clicking the tile runs
			// this error action.
			var action = Core.Instance.ActionFactory.CreateErrorAction("The action item needs to implement IContainer<IAction>.");
			var containerProvider = addOn.ProvideType<IContainer<IAction>>();
			if (containerProvider != null)
			{
				action = containerProvider.Content;
			}
			// The chosen action travels in Tag; OnClick hands this element to ElementTagHelper,
			// which executes it.
			Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(action), this);

			//used to keep track of priority
			IPriority priority = addOn.ProvideType<IPriority>();
			if (priority != null)
			{
				// Priority stays 0 when the add-on supplies no IPriority; HomePage sorts tiles by
				// it, highest first.
				Priority = priority.Priority;
			}
			
			ILabeled labeled = addOn.ProvideType<ILabeled>();
			if (labeled != null)
			{
				Title = labeled.Label;
			}

			IIcon icon = addOn.ProvideType<IIcon>();
			if (icon != null)
			{
				// Icon is assigned inside the callback, whenever the image manager delivers the
				// image.
				Framework.Get.ImageManager.GetImage(icon.IconPath, (ImageSource source) =>
				{
					Icon = source;
				});
			}

			// When IfNotCompleteSubscribe returns true the handler is run here directly; otherwise
			// it is left to the subscription on the real-time goal.
			if (GoalBase<SystemInformationRealTimeStarted>.Instance.IfNotCompleteSubscribe(EnableSpinnerTimeout))
			{
				EnableSpinnerTimeout(null);
			}

			SizeChanged += new SizeChangedEventHandler(OnSizeChanged);
		}

		/// <summary>
		/// Starts a 30-second (30 * 1000 ms) timer; if the tile is still Executing or Loading when
		/// it fires, Status is forced to Good so a busy tile does not stay busy indefinitely. The
		/// goal argument is ignored.
		/// </summary>
		private void EnableSpinnerTimeout(IGoal unused)
		{
			System.Timers.Timer timer = new System.Timers.Timer(30 * 1000);
			timer.Elapsed += new ElapsedEventHandler((o, e) => 
				{
					// Elapsed fires on a thread-pool thread, so the check and the status change
					// are queued to the UI thread; the timer is stopped and disposed there, making
					// it fire only once.
					Core.Instance.UISynchronization.QueueTask(() => 
						{
							if (Status == ActionItemStatus.Executing || Status == ActionItemStatus.Loading)
							{
								SetStatus(ActionItemStatus.Good);
							}
							timer.Stop();
							timer.Dispose();
						});
				});
			timer.Start();
		}

		/// <summary>
		/// This determines when the visibility of the
		/// buttons.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnSizeChanged(object sender, SizeChangedEventArgs e)
		{
			// 71 is the height threshold: ActualHeight 60 gives the compact layout (content
			// collapsed, margins 6 and 4, font 14), while 71 or more gives the full one (title
			// margin 12,12,6,6, image margin 6, font 16).
			if (ActualHeight < 71)
			{
				ContentVisibility = Visibility.Collapsed;
				TitleMargin = new Thickness(6);
				ImageMargin = new Thickness(4);
				TitleFontSize = 14;
			}
			else
			{
				ContentVisibility = Visibility.Visible;
				TitleMargin = new Thickness(12, 12, 6, 6);
				ImageMargin = new Thickness(6);
				TitleFontSize = 16;
			}
		}

		#region IViewContainer members

		public IViewContainerType ViewContainerType
		{
			// Every instance reports the same shared type object.
			get { return ActionItemSummaryContainerType.Instance; }
		}

		/// <summary>
		/// The current status is shown before subscribing, so the tile is correct even if
		/// StatusChanged never fires.
		/// </summary>
		public void SetActionItem(IActionItem actionItem)
		{
			_actionItem = actionItem;

			SetStatus(actionItem.Status);
			actionItem.StatusChanged += OnStatusChanged;
			SetView(actionItem);
		}

		public void SetView(IView view)
		{
		}

		/// <summary>
		/// Returns a delegate instead of applying the template now: templateData is captured here
		/// and combined with the data passed when the delegate is invoked.
		/// </summary>
		public Action<IViewTemplateData> SetTemplate(IViewTemplateData templateData)
		{
			return (IViewTemplateData data) =>
			{
				WrapSetTemplateAction(templateData, data);
			};
		}

		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "Check for null removed in order to improve performance on many-instance type of operation.")]
		private void WrapSetTemplateAction(IViewTemplateData templateData, IViewTemplateData data)
		{
			// ViewContainerHelper builds the content from templateData and data and hands it to
			// SetContent; the item's status is then re-applied from _actionItem.
			new ViewContainerHelper((UIElement content) =>
			{
				SetContent(content);
			}).SetTemplate(templateData)(data);
			SetStatus(_actionItem.Status);
		}

		private void OnContentSet()
		{
			if (ContentSet != null)
			{
				ContentSet(this, new EventArgs());
			}
		}
		#endregion IViewContainer members

		private void OnStatusChanged(ITypeProvider addOn, ActionItemStatus status)
		{
			SetStatus(status);
		}

		private void SetStatus(ActionItemStatus status)
		{

			// Calls from other threads are re-queued to the UI thread, because WPF dependency
			// properties may only be set on the thread that owns the element.
			if (Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread)
			{
				Core.Instance.UISynchronization.QueueTask(() =>
				{
					SetStatus(status);
				});
				return;
			}

			// While Status is Executing or Loading, any new status is accepted; once it has left
			// those states, a new Executing or Loading is ignored. For example, Loading followed
			// by Warning applies Warning and the warning image, but Good followed by Loading
			// leaves Good in place.
			if ((Status == ActionItemStatus.Executing || Status == ActionItemStatus.Loading)
				|| (status != ActionItemStatus.Executing && status != ActionItemStatus.Loading))
			{
				Status = status;
				string statusImagePath = "";

				// Critical and Error share one image.
				if (Status == ActionItemStatus.Critical || Status == ActionItemStatus.Error)
				{
					statusImagePath = @"inc\addon_critical";
				}
				if (Status == ActionItemStatus.Warning)
				{
					statusImagePath = @"inc\addon_warning";
				}
				if (Status == ActionItemStatus.Good)
				{
					statusImagePath = @"inc\addon_good";
				}
				
				Framework.Get.ImageManager.GetImage(
					statusImagePath, (ImageSource source) => { StatusImage = source; });

			} 
		}

		private void SetContent(UIElement content)
		{
			Content = content;

			// The tooltip is the title, plus the content's text on a new line when the content is
			// a non-empty TextBlock: Title "Updates" with text "3 pending" gives "Updates\n3
			// pending".
			TextBlock txt = content as TextBlock;
			string newTT = Title;
			if (txt != null && !string.IsNullOrEmpty(txt.Text))
			{
				 newTT = newTT + "\n" + txt.Text;
			}

			ToolTip = newTT;

			OnContentSet();
		}

		protected override void OnClick()
		{
			// Runs the action the constructor stored in Tag.
			ElementTagHelper.ExecuteActionOfTaggedElement(this);
		}
	}
}
