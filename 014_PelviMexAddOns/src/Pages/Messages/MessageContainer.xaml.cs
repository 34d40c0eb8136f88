/*
 * Shows a single piece of message content inside a grid for the add-on view framework. SetTemplate
 * passes SetContent to a ViewContainerHelper as its callback, and each SetContent call replaces
 * the grid's children, updates ContainsValidContent and raises ContentChanged.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using PelviMex.AddOn;
using PelviMex.Utilities.Ui.Presentation.Helpers;

namespace PelviMex.AddOns.Pages.Messages
{
	public partial class MessageContainer : UserControl, IViewContainer
	{
		public MessageContainer()
		{
			this.InitializeComponent();
		}

		#region IViewContainer Members

		public virtual IViewContainerType ViewContainerType
		{
			get { return MessageContainerType.Instance; }
		}

		public void SetActionItem(IActionItem actionItem)
		{
		}

		public void SetView(IView view)
		{
		}

		public virtual Action<IViewTemplateData> SetTemplate(IViewTemplateData templateData)
		{
			return new ViewContainerHelper(this.SetContent).SetTemplate(templateData);
		}

		public event ExecuteOperationDelegate ContentChanged;

		public bool ContainsValidContent { get; private set; }

		#endregion

		#region Private Methods

		private void SetContent(UIElement content)
		{
			this.ContentGrid.Children.Clear();
			if (content != null)
			{
				this.ContentGrid.Children.Add(content);
				// A Panel counts as valid only if it has children when it is added, so an empty
				// Panel that is filled later still reads false. Null clears the grid and marks the
				// content invalid.
				if (content is Panel)
				{
					this.ContainsValidContent = (content as Panel).Children.Count > 0;
				}
				else
				{
					this.ContainsValidContent = true;
				}
			}
			else
			{
				this.ContainsValidContent = false;
			}
			// Raised after the flag is set, so handlers read the new ContainsValidContent value.
			this.OnContentChanged();
		}

		void OnContentChanged()
		{
			if (this.ContentChanged != null)
				this.ContentChanged();
		}

		#endregion

	}
}
