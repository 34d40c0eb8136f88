using System;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using meldanix.controllers;
using meldanix.controllers.actions.pagenav;
using PelviMex;
using PelviMex.Actions;
using PelviMex.View;
using System.Windows.Controls;
using wpfview;

namespace wpfview.views.pages.home
{
	public partial class JALDALIXCategory : UserControl
	{
		bool isSelected;
		string categoryId;

		public event EventHandler Selected;

		public JALDALIXCategorySelection Selection { get; private set; }

		string title = "";
		public JALDALIXCategory ()
		{
			InitializeComponent();
			Selection = new JALDALIXCategorySelection();
			Selection.Visibility = Visibility.Collapsed;
			
			isSelected = false;
		}

		public JALDALIXCategory (string text, string id, bool first, bool last)
			: this()
		{
			title = text;
			SetText(title);
			categoryId = id;

			if (first) {
				border.CornerRadius = new CornerRadius(10, 0, 0, 0);
			}
			if (last) {
				border.CornerRadius = new CornerRadius(0, 10, 0, 0);
				border.BorderThickness = new Thickness(1,1,1,0);
			}
			Name = id.Replace('.', '_').Replace('-', '_');

			// Since each category's Name property correponds to the type of information they contain,
			// we use that as the ID to create the global popout ID.
			Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new SubpageSimple(id, SubpageUpdates.ACCESSORS, "")), this);
		}

		private void SetText(string text)
		{
			MainController.Instance.BeginInvoke(
				delegate
				{
					textBlock.Text = text;
					Selection.textBlock.Text = text;
					Selection.textBlock2.Text = text;
				});
		}


		public void Select()
		{
			if (MainController.Instance.Core.UISynchronization.IsCurrentThreadNotTheUIThread) {
				MainController.Instance.Core.UISynchronization.QueueTask(Select);
				return;
			}

			isSelected = true;
			statusIconEllipse.Visibility = Visibility.Hidden;
			statusIconLabel.Visibility = Visibility.Hidden;
			Selection.Visibility = Visibility.Visible;
		}

		public void Deselect()
		{
			if (MainController.Instance.Core.UISynchronization.IsCurrentThreadNotTheUIThread) {
				MainController.Instance.Core.UISynchronization.QueueTask(Deselect);
				return;
			}

			isSelected = false;
			Selection.Visibility = Visibility.Collapsed;
		}

		// Mouse up is also navigates to the corresponding subpage
		void mouseUp (object sender, MouseButtonEventArgs e)
		{
			if (e == null || e.ChangedButton == MouseButton.Left) {
				if (Selected != null) {
					// For accessibility popout to work correctly, we must execute the action 
					// a bit early.
					ElementTagHelper.ExecuteActionOfTaggedElement(this);
					mouseLeave(null, null);
					
					Selected(this, new EventArgs());
				}
			}
		}

		void mouseEnter (object sender, MouseEventArgs e)
		{
			if (!isSelected) {
				Storyboard storyboard = FindResource("Hover") as Storyboard;
				if (storyboard != null)
					storyboard.Begin();
			}
		}

		void mouseLeave (object sender, MouseEventArgs e)
		{
			if (!isSelected) {
				Storyboard storyboard = FindResource("Leave") as Storyboard;
				if (storyboard != null)
					storyboard.Begin();
			}
		}

		// Since this usercontrol is a tab used to give user keyboard access to the subpage, we allow navigation through the tab key (managed by CategoryHandler).
		// The mouse over effect will also happen while navigating with the tab key.
		// If the user press on the enter key while focusing on this usercontrol, it will switch (switching is the same as pressing on left click) to the corresponding subpage.
		void gotFocus (object sender, RoutedEventArgs e)
		{
			mouseEnter(null, null);
		}

		void lostFocus (object sender, RoutedEventArgs e)
		{
			mouseLeave(null, null);
		}

		public string CategoryId {
			get { return categoryId; }
		}

		
		protected override void OnKeyUp(KeyEventArgs e)
		{
			base.OnKeyUp(e);
			
			if(e.Key == Key.Return) {
				mouseUp(null, null);
			}
		}

		protected override AutomationPeer OnCreateAutomationPeer ()
		{
			return new JALDALIXCategoryAutomationPeer(this);
		}
		


		/// <summary>
		/// Use this function to change the number after category text.
		/// </summary>
		public void SetNumberOfNew(int number) {
			if(number > 0) {
				SetText(title + " (" + number.ToString() + ")");
			} else {
				SetText(title);
			}
		}
		
	}

	public class JALDALIXCategoryAutomationPeer : FrameworkElementAutomationPeer
	{
		JALDALIXCategory owner;
		
		public JALDALIXCategoryAutomationPeer(JALDALIXCategory owner)
			:base(owner)
		{
			this.owner = owner;
		}

		protected override System.Windows.Automation.Peers.AutomationControlType GetAutomationControlTypeCore() {
			return AutomationControlType.Tab;
		}
	
		protected override string GetClassNameCore() {
			return "TabControl";
		}
	
		protected override string GetNameCore() {
			return this.owner.textBlock.Text;
		}
		
		protected override Point GetClickablePointCore() {
			return new Point(double.NaN, double.NaN);
		}
	}
}
