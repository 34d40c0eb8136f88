/*
 * Edits one file category in a WPF settings pane: its visibility checkbox and colour swatch, plus
 * an editable name and extension list for custom categories. The constructor fills the controls
 * from the category and gives each interactive control a Tag holding a Settings subpage action.
 * Most click and toggle handlers run that tagged action first, then write the change straight into
 * the shared ICategoryInfo and raise OnChangeMade. Names and extensions are checked for uniqueness
 * against every entry in the categories list. Duplicate colours are flagged only when
 * CheckForDuplicateColor is called.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using PelviMex.Actions;
using PelviMex.DataStore;
using PelviMex.View;
using Brushes = System.Windows.Media.Brushes;
using Color = PelviMex.View.Color;

namespace PelviMex.Utilities.Ui.Presentation.Helpers
{
	public partial class FileCategorySettingsPane
	{
		private readonly ITooltipContentProvider _tooltipContentProvider;
		/// <summary>
		/// The category object this pane edits in place; every accepted change is written straight
		/// to it.
		/// </summary>
		private readonly ICategoryInfo category;
		/// <summary>
		/// All categories, read by the name, colour and extension uniqueness checks.
		/// </summary>
		private readonly List<ICategoryInfo> categories;

		/// <summary>
		/// Raised after an edit actually changes the category; it is null-checked before each
		/// invoke.
		/// </summary>
		public EventHandler OnChangeMade;
		/// <summary>
		/// Set when CategoryLink is clicked and cleared at the end of every EditName key-up, so the
		/// first key-up that reaches EditName after opening the editor never commits the name and
		/// only runs the validation styling.
		/// </summary>
		private bool editLinkClicked;

		public FileCategorySettingsPane(ICategoryInfo category, List<ICategoryInfo> categories, ITooltipContentProvider tooltipContentProvider)
		{
			this.InitializeComponent();
			this.Name = "Category_" + NameUtility.GetValidName(category.Name);
			this.Tag = ElementTagHelper.CreateFromElement(this, UIElementSignificance.Standard);
			this._tooltipContentProvider = tooltipContentProvider;


			this.category = category;
			this.categories = categories;

			ShowCategoryBox.IsChecked = category.IsVisible;
			// The tag carries an action named after the checkbox; the Checked and Unchecked
			// handlers run it through ExecuteActionOfTaggedElement.
			ShowCategoryBox.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(Core.Instance.ActionFactory.CreateSubPageSimple(ShowCategoryBox.Name, SubpageUpdates.Settings)), ShowCategoryBox);
			// Custom categories get a clickable link showing the localized name. Built-in
			// categories show that name as the checkbox content and leave the link unfilled.
			if(category.IsCustom == true)
			{
				EditName.Text = Core.Instance.DataStore.Settings.DriveSpaceManagerInfo.GetLocalizedCategoryName(category.Name);
				this.CategoryLink.Inlines.Add(EditName.Text);
				this.CategoryLink.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(Core.Instance.ActionFactory.CreateSubPageSimple(this.CategoryLink.Name, SubpageUpdates.Settings)), this.CategoryLink);
				this.CategoryLink.IsEnabled = true;
			}
			else
			{
				ShowCategoryBox.Content = Core.Instance.DataStore.Settings.DriveSpaceManagerInfo.GetLocalizedCategoryName(category.Name);
			}

			ColorPick.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(Core.Instance.ActionFactory.CreateSubPageSimple(ColorPick.Name, SubpageUpdates.Settings)), ColorPick);
			// Each channel is cast to byte, so colour components are expected in the range 0–255.
			ColorPick.Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb((byte)category.Color.Red, (byte)category.Color.Green, (byte)category.Color.Blue));

			// Only custom categories can edit extensions, and the list starts from
			// category.Extensions. For other categories the expander arrows are hidden and the
			// panel is disabled.
			if(category.IsCustom)
			{
				this.ExtensionsLink.Inlines.Add(Core.Instance.Localization.GetString("drivespace.settings.edit.extensions"));
				this.AddExtensionText.Text = Core.Instance.Localization.GetString("drivespace.settings.add.extensions");
				this.RemoveExtensionsText.Text = Core.Instance.Localization.GetString("drivespace.settings.remove.extensions");
				this.AddButton.Content = Core.Instance.Localization.GetString("drivespace.settings.button.add");
				this.RemoveButton.Content = Core.Instance.Localization.GetString("drivespace.settings.button.remove");
				this.AddButton.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(Core.Instance.ActionFactory.CreateSubPageSimple(this.AddButton.Name, SubpageUpdates.Settings)), this.AddButton);
				this.RemoveButton.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(Core.Instance.ActionFactory.CreateSubPageSimple(this.RemoveButton.Name, SubpageUpdates.Settings)), this.RemoveButton);
				this.ExtensionsLink.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(Core.Instance.ActionFactory.CreateSubPageSimple(this.ExtensionsLink.Name, SubpageUpdates.Settings)), this.ExtensionsLink);
				foreach (string ext in category.Extensions)
				{
					ExtensionsList.Items.Add(ext);
				}
			}
			else
			{
				this.ExtensionsLink.IsEnabled = false;
				this.ExtensionsText.Visibility = Visibility.Hidden;
				this.arrowright.Visibility = Visibility.Hidden;
				this.arrowdown.Visibility = Visibility.Hidden;
				this.FileExtensionsPanel.IsEnabled = false;
			}

			// If the Checked or Unchecked handlers run for this assignment, they find
			// category.IsVisible already equal and raise no OnChangeMade.
			ShowCategoryBox.IsChecked = category.IsVisible;
		}

		/// <summary>
		/// Swaps the link for the EditName box with its text selected, then disables the link until
		/// a valid name is committed.
		/// </summary>
		private void CategoryLink_Click(object sender, RoutedEventArgs e)
		{

			ElementTagHelper.ExecuteActionOfTaggedElement(sender);


			EditName.Visibility = Visibility.Visible;
			EditName.Focus();
			EditName.SelectAll();
			this.CategoryLink.IsEnabled = false;
			CategoryName.Visibility = Visibility.Hidden;
			editLinkClicked = true;
		}

		/// <summary>
		/// Return with a valid name closes the editor and puts the typed text back in the link. Any
		/// other key-up, or Return with an invalid name, only updates the styling. For example,
		/// typing another category's localized name turns the box pink and shows the "category
		/// exists" tip. An empty box turns pink with no tip.
		/// </summary>
		private void EditName_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.Key == Key.Return && this.editLinkClicked == false)
			{
				if (IsNewNameValid())
				{
					EditName.Visibility = Visibility.Hidden;
					// Re-enables the link only for custom categories.
					this.CategoryLink.IsEnabled = this.category.IsCustom;
					this.CategoryLink.Inlines.Clear();
					this.CategoryLink.Inlines.Add(EditName.Text);
					CategoryName.Visibility = Visibility.Visible;
					this.CategoryLink.Focus();
					// The stored name is the key for the displayed text. Because the key is
					// compared with the current name, re-entering the same name neither changes
					// the category nor raises OnChangeMade.
					string newName = Core.Instance.DataStore.Settings.DriveSpaceManagerInfo.GetCategoryNameKey(EditName.Text);
					if (category.Name != newName)
					{
						category.Name = newName;
						if (OnChangeMade != null)
							OnChangeMade.Invoke(this, new EventArgs());
					}
				}
			}
			else if (IsNewNameValid() == false)
			{
				EditName.Background = Brushes.LightPink;
				if (String.IsNullOrEmpty(EditName.Text) == false)
				{
					EditName.ToolTip = this._tooltipContentProvider.GetToolTipContent(this.EditName, "drivespace.settings.tip.categoryexists");
				}
			}
			else
			{
				EditName.ClearValue(Control.BackgroundProperty);
				EditName.ClearValue(ToolTipProperty);
			}


			editLinkClicked = false;
		}

		/// <summary>
		/// Empty text is invalid. Otherwise the text must differ from every other category's raw
		/// name and from its localized name. This pane's own category is skipped by reference, so
		/// keeping the current name is valid.
		/// </summary>
		private bool IsNewNameValid()
		{
			if (String.IsNullOrEmpty(EditName.Text))
				return false;

			return categories.All(info => info == category ||
				((info.Name != EditName.Text) &&
				(Core.Instance.DataStore.Settings.DriveSpaceManagerInfo.GetLocalizedCategoryName(info.Name) != EditName.Text)));
		}

		/// <summary>
		/// With the "service" command-line option the click does nothing, not even the tagged
		/// action. Otherwise a WinForms colour dialog opens, seeded with the current colour.
		/// </summary>
		private void ColorPick_Click(object sender, RoutedEventArgs e)
		{
			if (Core.Instance.Configuration.HasCommandLineOption("service"))
			{
				return;
			}

			ElementTagHelper.ExecuteActionOfTaggedElement(sender);

			using (var colorDialog = new System.Windows.Forms.ColorDialog())
			{
				colorDialog.Color = System.Drawing.Color.FromArgb(category.Color.Red, category.Color.Green, category.Color.Blue);
				var result = colorDialog.ShowDialog();
				// Focus goes back to the swatch before the result is checked, so this happens on
				// Cancel too.
				ColorPick.Focus();
				if (result != System.Windows.Forms.DialogResult.OK)
					return;
				// Only OK reaches here. Category and swatch are both updated, and OnChangeMade
				// fires even if the same colour was picked.
				category.Color = new Color(colorDialog.Color.R, colorDialog.Color.G, colorDialog.Color.B);
				ColorPick.Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb(colorDialog.Color.R, colorDialog.Color.G, colorDialog.Color.B));
			}
			if (OnChangeMade != null)
				OnChangeMade.Invoke(this, new EventArgs());
		}

		/// <summary>
		/// Shows "!" on the swatch when another category has an equal colour. Categories are
		/// excluded by name, not by reference, so any category sharing this name is ignored.
		/// </summary>
		public void CheckForDuplicateColor()
		{
			if (categories.All(info => (info.Color.Equals(category.Color) == false) || (info.Name == this.category.Name)))
			{
				ColorPick.Content = "";
				ColorPick.ToolTip = null;
			}
			else
			{
				ColorPick.Content = "!";
				var color = System.Drawing.Color.FromArgb(category.Color.Red, category.Color.Green, category.Color.Blue);
				// GetBrightness is HSL lightness, (max + min) / 2 over 255. For example, (0,0,128)
				// gives about 0.25, so the mark is drawn white on the dark swatch.
				ColorPick.Foreground = color.GetBrightness() < 0.5 ? Brushes.White : Brushes.Black;
				ColorPick.ToolTip = this._tooltipContentProvider.GetToolTipContent(this.ColorPick, "drivespace.settings.tip.colorinuse");
			}
		}

		/// <summary>
		/// Toggles on IsVisible, the effective visibility, so a panel hidden by an ancestor counts
		/// as closed. The right arrow marks the closed state and the down arrow the open one.
		/// </summary>
		private void ExtensionsLink_Click(object sender, RoutedEventArgs e)
		{
			ElementTagHelper.ExecuteActionOfTaggedElement(sender);

			// Toggle visibility
			if (FileExtensionsPanel.IsVisible)
			{
                FileExtensionsPanel.Visibility = Visibility.Collapsed;
                RemoveExtensionsText.Visibility = Visibility.Collapsed;
                AddExtensionText.Visibility = Visibility.Collapsed;
                arrowright.Visibility = System.Windows.Visibility.Visible;
                arrowdown.Visibility = System.Windows.Visibility.Collapsed;
			}
			else
			{
				FileExtensionsPanel.Visibility = Visibility.Visible;
				RemoveExtensionsText.Visibility = Visibility.Visible;
                AddExtensionText.Visibility = Visibility.Visible;
				arrowright.Visibility = System.Windows.Visibility.Collapsed;
				arrowdown.Visibility = System.Windows.Visibility.Visible;
			}
		}

		private void RemoveButton_Click(object sender, RoutedEventArgs e)
		{
			ElementTagHelper.ExecuteActionOfTaggedElement(sender);

			if (ExtensionsList.SelectedItem == null)
				return;

			String s = ExtensionsList.SelectedItem.ToString();
			if (String.IsNullOrEmpty(s))
				return;

			// The text is removed from both the list box and the category so that the two stay in
			// step.
			this.ExtensionsList.Items.Remove(s);
			category.Extensions.Remove(s);
			// Re-validates the text box because a just-removed extension becomes addable again.
			ValidateExtension();

			if (OnChangeMade != null)
				OnChangeMade.Invoke(this, new EventArgs());
		}

		private void AddButton_Click(object sender, RoutedEventArgs e)
		{
			ElementTagHelper.ExecuteActionOfTaggedElement(sender);
			AddExtension();
		}

		/// <summary>
		/// Normalises the input by trimming, adding a leading dot and upper-casing, so " mp3 "
		/// becomes ".MP3". The input is rejected silently if any category already has it. On
		/// success the box is cleared, leaving empty text, which ValidateExtension treats as a
		/// reason to disable Add.
		/// </summary>
		private void AddExtension()
		{
			if (String.IsNullOrEmpty(NewExtension.Text.Trim()))
				return;

			string str = NewExtension.Text.Trim();
			if (str.StartsWith(".") == false)
				str = "." + str;

			str = str.ToUpperInvariant().Trim();
			if (IsNewExtValid(str) == false)
				return;

			this.ExtensionsList.Items.Add(str);
			category.Extensions.Add(str);

			NewExtension.Text = "";
			if (OnChangeMade != null)
				OnChangeMade.Invoke(this, new EventArgs());
		}

		/// <summary>
		/// Repeats AddExtension's normalisation so the Add button state matches what AddExtension
		/// would accept. Empty text gives neutral styling with Add disabled. A duplicate turns the
		/// box pink, shows a tip and disables Add.
		/// </summary>
		private void ValidateExtension()
		{
			if (String.IsNullOrEmpty(NewExtension.Text.Trim()))
			{
				NewExtension.ClearValue(Control.BackgroundProperty);
				NewExtension.ClearValue(ToolTipProperty);
				AddButton.IsEnabled = false;
				return;
			}

			string newValue = NewExtension.Text.Trim();
			if (newValue.StartsWith(".") == false)
				newValue = "." + newValue;

			newValue = newValue.ToUpperInvariant().Trim();
			if (IsNewExtValid(newValue) == false)
			{
				NewExtension.Background = Brushes.LightPink;
				NewExtension.ToolTip = this._tooltipContentProvider.GetToolTipContent(this.NewExtension, "drivespace.settings.tip.extensionexists");
				AddButton.IsEnabled = false;
				return;
			}
			NewExtension.ClearValue(Control.BackgroundProperty);
			NewExtension.ClearValue(ToolTipProperty);
			AddButton.IsEnabled = true;
		}

		private void NewExtension_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.Key == Key.Return)
			{
				// AddExtension runs its own duplicate check, so Return is safe even while the Add
				// button is disabled.
				AddExtension();
			}
		}

		private bool IsNewExtValid(String ext)
		{
			// Covers every category, this one included, so an extension can belong to only one
			// category.
			return categories.All(info => info.Extensions.Contains(ext) == false);
		}

		private void ShowCategoryBox_Checked(object sender, RoutedEventArgs e)
		{
			ElementTagHelper.ExecuteActionOfTaggedElement(sender);

			// The early return avoids raising OnChangeMade when the box is set to the value the
			// category already has.
			if (category.IsVisible)
				return;
			category.IsVisible = true;
			if (OnChangeMade != null)
				OnChangeMade.Invoke(this, new EventArgs());
		}

		private void ShowCategoryBox_Unchecked(object sender, RoutedEventArgs e)
		{
			ElementTagHelper.ExecuteActionOfTaggedElement(sender);

			if (category.IsVisible == false)
				return;
			category.IsVisible = false;
			if (OnChangeMade != null)
				OnChangeMade.Invoke(this, new EventArgs());
		}

		private void NewExtension_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
		{
			ValidateExtension();
		}

		private void ExtensionsList_OnSelectionChanged(object sender, RoutedEventArgs e)
		{
			// Remove stays enabled only while an item is selected.
			RemoveButton.IsEnabled = ExtensionsList.SelectedItem != null;
		}

	}
}
