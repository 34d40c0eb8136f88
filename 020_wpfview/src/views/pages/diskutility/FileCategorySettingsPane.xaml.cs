/*
 * Builds the settings row for one file category: a show/hide checkbox, a color button, and, for
 * custom categories only, an editable name and an extension list that can be added to and removed
 * from. Edits are written straight into the ICategoryInfo passed in, and each one that changes it
 * is followed by OnChangeMade. The shared categories list is scanned to reject names and
 * extensions already in use and to mark duplicate colors. The clickable controls' handlers first
 * execute the sub-page action tagged onto them in the constructor, then change the view or the
 * category.
 */
using PelviMex.LInterfaces.Ui.Wpf;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using PelviMex.DataStore;
using System.Linq;
using PelviMex.View;
using PelviMex.Actions;
using PelviMex.LInterfaces.Ui;
using meldanix.controllers;

namespace wpfview.views.pages.diskutility
{
  /// <summary>
  /// Interaction logic for FileCategorySettingsPane.xaml
  /// </summary>
  public partial class FileCategorySettingsPane : UserControl
  {
    /// <summary>
    /// Edited in place; the owner sees the changes through this same object.
    /// </summary>
    private ICategoryInfo category;
    /// <summary>
    /// Searched by the name, extension and color checks. IsNewExtValid also counts this category's
    /// own entries.
    /// </summary>
    private List<ICategoryInfo> categories;
    public EventHandler OnChangeMade;

    public FileCategorySettingsPane(ICategoryInfo category, List<ICategoryInfo> categories)
    {
      InitializeComponent();

      Name = "Category_" + PelviMex.Utilities.Ui.NameUtility.GetValidName(category.Name);
      Tag = ElementTagHelper.CreateFromElement(this, UIElementSignificance.SubPage);

      this.category = category;
      this.categories = categories;

      ShowCategoryBox.IsChecked = category.IsVisible;
      ShowCategoryBox.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(MainController.Instance.Core.ActionFactory.CreateSubPageSimple(ShowCategoryBox.Name, SubpageUpdates.SettingsChanges, "")), ShowCategoryBox);

      // Custom categories show their localized name as link text and preload EditName with it, so
      // renaming starts from the displayed name. Built-in categories put the name on the checkbox
      // instead.
      if (category.IsCustom)
      {
        EditName.Text = MainController.Instance.Core.DataStore.Settings.DriveSpaceManagerInfo.GetLocalizedCategoryName(category.Name);
        CategoryLink.Inlines.Add(EditName.Text);
        CategoryLink.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(MainController.Instance.Core.ActionFactory.CreateSubPageSimple(CategoryLink.Name, SubpageUpdates.SettingsChanges, "")), CategoryLink);
        CategoryLink.IsEnabled = true;
      }
      else
      {
        ShowCategoryBox.Content = MainController.Instance.Core.DataStore.Settings.DriveSpaceManagerInfo.GetLocalizedCategoryName(category.Name);
      }

      ColorPick.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(MainController.Instance.Core.ActionFactory.CreateSubPageSimple(ColorPick.Name, SubpageUpdates.SettingsChanges, "")), ColorPick);
      ColorPick.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb((byte)category.Color.Red, (byte)category.Color.Green, (byte)category.Color.Blue));

      // Only custom categories get the extension editor texts and the current extensions. For
      // built-in ones the panel is disabled and both arrows are hidden, so the list cannot be
      // opened.
      if (category.IsCustom)
      {
        ExtensionsLink.Inlines.Add(meldanix.models.properties.MeldanixLocalization.GetString("drivespace.settings.edit.extensions"));
        AddExtensionText.Text = meldanix.models.properties.MeldanixLocalization.GetString("drivespace.settings.add.extensions");
        RemoveExtensionsText.Text = meldanix.models.properties.MeldanixLocalization.GetString("drivespace.settings.remove.extensions");
        AddButton.Content = meldanix.models.properties.MeldanixLocalization.GetString("drivespace.settings.button.add");
        RemoveButton.Content = meldanix.models.properties.MeldanixLocalization.GetString("drivespace.settings.button.remove");

        AddButton.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(MainController.Instance.ViewController.ActionFactory.CreateSubPageSimple(AddButton.Name, SubpageUpdates.SettingsChanges, "")), AddButton);
        RemoveButton.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(MainController.Instance.ViewController.ActionFactory.CreateSubPageSimple(RemoveButton.Name, SubpageUpdates.SettingsChanges, "")), RemoveButton);
        ExtensionsLink.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(MainController.Instance.ViewController.ActionFactory.CreateSubPageSimple(ExtensionsLink.Name, SubpageUpdates.SettingsChanges, "")), ExtensionsLink);

        foreach (string item in category.Extensions)
        {
          ExtensionsList.Items.Add(item);
        }
      }
      else
      {
        ExtensionsLink.IsEnabled = false;
        ExtensionsText.Visibility = Visibility.Hidden;
        arrowright.Visibility = Visibility.Hidden;
        arrowdown.Visibility = Visibility.Hidden;
        FileExtensionsPanel.IsEnabled = false;
      }

      ShowCategoryBox.IsChecked = category.IsVisible;
    }

    /// <summary>
    /// Set by the link click and cleared after every EditName key release. The first release after
    /// opening the editor is therefore never taken as a commit, so a Return that activated the link
    /// does not close the editor at once.
    /// </summary>
    private bool editLinkClicked;
    private void CategoryLink_Click(object sender, RoutedEventArgs e)
    {
      ElementTagHelper.ExecuteActionOfTaggedElement(sender);

      EditName.Visibility = Visibility.Visible;
      EditName.Focus();
      EditName.SelectAll();
      CategoryLink.IsEnabled = false;
      CategoryName.Visibility = Visibility.Hidden;
      editLinkClicked = true;
    }

    /// <summary>
    /// Return with a valid name closes the editor and restores the link. Return with an invalid
    /// name leaves it open. Any other key only recolors the box: pink when invalid, plus a tooltip
    /// only when the text is not empty.
    /// </summary>
    private void EditName_KeyUp(object sender, KeyEventArgs e)
    {
      if (e.Key == System.Windows.Input.Key.Return && !editLinkClicked)
      {
        if (IsNewNameValid())
        {
          EditName.Visibility = Visibility.Hidden;
          CategoryLink.IsEnabled = category.IsCustom;
          CategoryLink.Inlines.Clear();
          CategoryLink.Inlines.Add(EditName.Text);
          CategoryName.Visibility = Visibility.Visible;
          CategoryLink.Focus();

          // The displayed text is turned back into a category key. Only a key that really differs
          // is stored and reported.
          string newName = meldanix.controllers.MainController.Instance.Core.DataStore.Settings.DriveSpaceManagerInfo.GetCategoryNameKey(EditName.Text);
          if (category.Name != newName)
          {
            category.Name = newName;
            if (OnChangeMade != null)
            {
              OnChangeMade(this, new EventArgs());
            }
          }
        }
      }
      else if (!IsNewNameValid())
      {
        EditName.Background = System.Windows.Media.Brushes.LightPink;
        if (!string.IsNullOrEmpty(EditName.Text))
        {
          EditName.ToolTip = meldanix.models.properties.MeldanixLocalization.GetString("drivespace.settings.tip.categoryexists");
        }
      }
      else
      {
        EditName.ClearValue(Control.BackgroundProperty);
        EditName.ClearValue(FrameworkElement.ToolTipProperty);
      }

      editLinkClicked = false;
    }

    /// <summary>
    /// Empty text is rejected. Text is also rejected when it matches another category's stored name
    /// or its localized name, so typing the displayed name of a built-in category fails.
    /// </summary>
    private bool IsNewNameValid()
    {
      if (string.IsNullOrEmpty(EditName.Text))
      {
        return false;
      }

      foreach (ICategoryInfo cat in categories)
      {
        if (cat != category && (cat.Name == EditName.Text ||
             meldanix.controllers.MainController.Instance.Core.DataStore.Settings.DriveSpaceManagerInfo.GetLocalizedCategoryName(cat.Name) == EditName.Text))
        {
          return false;
        }
      }

      return true;
    }

    private void ColorPick_Click(object sender, RoutedEventArgs e)
    {
      ElementTagHelper.ExecuteActionOfTaggedElement(sender);

      // The WinForms color dialog starts at the current color. Cancel only returns focus; OK
      // stores the color, repaints the button and reports the change.
      System.Windows.Forms.ColorDialog cd = new System.Windows.Forms.ColorDialog();
      cd.Color = System.Drawing.Color.FromArgb(category.Color.Red, category.Color.Green, category.Color.Blue);

      if (cd.ShowDialog() != System.Windows.Forms.DialogResult.OK)
      {
        ColorPick.Focus();
        return;
      }

      ColorPick.Focus();
      category.Color = new PelviMex.View.Color(cd.Color.R, cd.Color.G, cd.Color.B);
      ColorPick.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(cd.Color.R, cd.Color.G, cd.Color.B));

      if (OnChangeMade != null)
      {
        OnChangeMade(this, new EventArgs());
      }
    }

    /// <summary>
    /// Another category is one whose Name differs. If any such category has an equal color, the
    /// button shows "!" in a color that contrasts with its background. For example, navy (0,0,128)
    /// has brightness (128+0)/2/255 ≈ 0.25 and gets white text, while pure blue (0,0,255) has
    /// exactly 0.5 and gets black.
    /// </summary>
    public void CheckForDuplicateColor()
    {
      bool valid = true;
      foreach (ICategoryInfo item in categories)
      {
        if (item.Color.Equals(category.Color) && item.Name != category.Name)
        {
          valid = false;
          break;
        }
      }

      if (!valid)
      {
        ColorPick.Content = "!";
        System.Drawing.Color colorAsc = System.Drawing.Color.FromArgb(category.Color.Red, category.Color.Green, category.Color.Blue);
        ColorPick.Foreground = colorAsc.GetBrightness() < 0.5 ? System.Windows.Media.Brushes.White : System.Windows.Media.Brushes.Black;
        ColorPick.ToolTip = meldanix.models.properties.MeldanixLocalization.GetString("drivespace.settings.tip.colorinuse");
      }
      else
      {
        ColorPick.Content = "";
        ColorPick.ToolTip = null;
      }
    }

    /// <summary>
    /// Toggles the panel on its current IsVisible, so a panel hidden for any reason opens on the
    /// next click. The two arrows track the state.
    /// </summary>
    private void ExtensionsLink_Click(object sender, RoutedEventArgs e)
    {
      ElementTagHelper.ExecuteActionOfTaggedElement(sender);

      if (FileExtensionsPanel.IsVisible)
      {
        FileExtensionsPanel.Visibility = Visibility.Hidden;
        RemoveExtensionsText.Visibility = Visibility.Hidden;
        AddExtensionText.Visibility = Visibility.Hidden;

        arrowright.Visibility = Visibility.Visible;
        arrowdown.Visibility = Visibility.Hidden;
      }
      else
      {
        FileExtensionsPanel.Visibility = Visibility.Visible;
        RemoveExtensionsText.Visibility = Visibility.Visible;
        AddExtensionText.Visibility = Visibility.Visible;

        arrowright.Visibility = Visibility.Hidden;
        arrowdown.Visibility = Visibility.Visible;
      }
    }

    /// <summary>
    /// The selected extension is removed from both the list box and the category. The pending text
    /// is then checked again, because the removed extension is free to be added anew.
    /// </summary>
    private void RemoveButton_Click(object sender, RoutedEventArgs e)
    {
      ElementTagHelper.ExecuteActionOfTaggedElement(sender);

      if (ExtensionsList.SelectedItem != null)
      {
        string ext = ExtensionsList.SelectedItem.ToString();
        if (!string.IsNullOrEmpty(ext))
        {
          ExtensionsList.Items.Remove(ext);
          category.Extensions.Remove(ext);
          ValidateExtension();

          if (OnChangeMade != null)
          {
            OnChangeMade(this, new EventArgs());
          }
        }
      }
    }

    private void AddButton_Click(object sender, RoutedEventArgs e)
    {
      ElementTagHelper.ExecuteActionOfTaggedElement(sender);

      AddExtension();
    }

    /// <summary>
    /// Blank input is ignored. Input is normalized before the uniqueness check, e.g. "txt" becomes
    /// ".txt" and then ".TXT".
    /// </summary>
    private void AddExtension()
    {
      if (string.IsNullOrEmpty(NewExtension.Text.Trim()))
      {
        return;
      }

      string ext = NewExtension.Text;
      if (!ext.StartsWith("."))
      {
        ext = "." + ext;
      }
      ext = ext.ToUpperInvariant().Trim();

      if (IsNewExtValid(ext))
      {
        ExtensionsList.Items.Add(ext);
        category.Extensions.Add(ext);
        // Clearing the box fires TextChanged, which runs ValidateExtension again and disables
        // AddButton. A Return press does not depend on AddButton's state, because the uniqueness
        // check above runs on every call.
        NewExtension.Text = "";

        if (OnChangeMade != null)
        {
          OnChangeMade(this, new EventArgs());
        }
      }
    }

    /// <summary>
    /// Uses the same normalization as AddExtension, so the pink marking and the enabled AddButton
    /// match exactly what adding would accept. Blank input resets the styling and disables adding.
    /// </summary>
    private void ValidateExtension()
    {
      if (string.IsNullOrEmpty(NewExtension.Text.Trim()))
      {
        NewExtension.ClearValue(Control.BackgroundProperty);
        NewExtension.ClearValue(FrameworkElement.ToolTipProperty);
        AddButton.IsEnabled = false;
        return;
      }

      string ext = NewExtension.Text;
      if (!ext.StartsWith("."))
      {
        ext = "." + ext;
      }
      ext = ext.ToUpperInvariant().Trim();

      if (!IsNewExtValid(ext))
      {
        NewExtension.Background = System.Windows.Media.Brushes.LightPink;
        NewExtension.ToolTip = meldanix.models.properties.MeldanixLocalization.GetString("drivespace.settings.tip.extensionexists");
        AddButton.IsEnabled = false;
      }
      else
      {
        NewExtension.ClearValue(Control.BackgroundProperty);
        NewExtension.ClearValue(FrameworkElement.ToolTipProperty);
        AddButton.IsEnabled = true;
      }
    }
    private void NewExtension_KeyUp(object sender, KeyEventArgs e)
    {
      if (e.Key == System.Windows.Input.Key.Return)
      {
        AddExtension();
      }
    }

    /// <summary>
    /// Compares the normalized text against every category's extensions, this one included. For
    /// example, ".TXT" already listed anywhere is refused.
    /// </summary>
    private bool IsNewExtValid(string ext)
    {
      foreach (ICategoryInfo cat in categories)
      {
        if (cat.Extensions.Contains(ext))
        {
          return false;
        }
      }

      return true;
    }

    /// <summary>
    /// The constructor sets IsChecked from IsVisible, and that also reaches this handler. The
    /// IsVisible guard keeps such a non-change from raising OnChangeMade.
    /// </summary>
    private void ShowCategoryBox_Checked(object sender, RoutedEventArgs e)
    {
      ElementTagHelper.ExecuteActionOfTaggedElement(sender);

      if (!category.IsVisible)
      {
        category.IsVisible = true;
        if (OnChangeMade != null)
        {
          OnChangeMade(this, new EventArgs());
        }
      }
    }

    private void ShowCategoryBox_Unchecked(object sender, RoutedEventArgs e)
    {
      ElementTagHelper.ExecuteActionOfTaggedElement(sender);

      if (category.IsVisible)
      {
        category.IsVisible = false;
        if (OnChangeMade != null)
        {
          OnChangeMade(this, new EventArgs());
        }
      }
    }

    /// <summary>
    /// Runs the check on every keystroke, so the pink state and AddButton follow the text as it is
    /// typed.
    /// </summary>
    private void NewExtension_TextChanged(object sender, TextChangedEventArgs e)
    {
      ValidateExtension();
    }
  }
}
