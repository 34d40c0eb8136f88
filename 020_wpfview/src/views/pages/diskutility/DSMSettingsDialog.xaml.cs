/*
 * Runs a settings window for editing a list of file categories taken from the data store's
 * DriveSpaceManagerInfo. The constructor localizes the texts, tags each button with an action, and
 * builds one FileCategorySettingsPane per category. Any pane change re-runs every pane's
 * duplicate-colour check and enables Apply only while CategoriesChanged reports a difference.
 * Restore defaults refills the list and rebuilds the panes. Apply runs its tagged action, writes
 * the list back and closes, while Cancel and Close only run their action and close.
 */
using meldanix.controllers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using PelviMex.DataStore;
using meldanix.models.properties;
using meldanix.controllers.actions.pagenav;
using wpfview.views.helpers;
using PelviMex.View;
using PelviMex.Utilities.Ui.Presentation;
using PelviMex.Utilities.Ui.Presentation.Helpers;

namespace wpfview.views.pages.diskutility
{
    /// <summary>
    /// Interaction logic for DSMSettingsDialog.xaml
    /// </summary>
    public partial class DSMSettingsDialog : Window
    {
        /// <summary>
        /// The list every pane is built with, kept as the same object throughout because restore
        /// defaults refills it in place rather than replacing it.
        /// </summary>
        readonly List<ICategoryInfo> categories;

        public DSMSettingsDialog()
        {
            InitializeComponent();
            // For this one customer value the window's whole Resources dictionary is replaced by
            // the themed one.
            if (MainController.Instance.Core.Configuration.Customer == "veldarex")
            {
                Resources = new ResourceDictionary
                {
                    Source = new Uri(
                    "/wpfview;component/views/CustomControls/Themes/NeonInception.xaml",
                    UriKind.Relative)
                };
            }

            Name = "DriveSpceManagerSettings";
            Tag = ElementTagHelper.CreateFromElement(this);
            Owner = Application.Current.MainWindow;
            Title = MeldanixLocalization.GetString("title");

            DSMTitle.Text = MeldanixLocalization.GetString("DiskUtilityPage.title");
            DSMDescription.Text = MeldanixLocalization.GetString("Settings.dsm.description");
            DSMCategoryExplanation.Inlines.Add(MeldanixLocalization.GetString("Settings.dsm.categories.description"));
            RestoreDefaultsLink.Inlines.Add(MeldanixLocalization.GetString("drivespace.settings.link.restoredefaults"));
            // The link's action is created from the link's own Name.
            RestoreDefaultsLink.Tag = ElementTagHelper.CreateFromElement(
                new ElementTagWithAction(MainController.Instance.ViewController.ActionFactory.CreateSubPageSimple(RestoreDefaultsLink.Name)), RestoreDefaultsLink);

            OKButton.Content = MeldanixLocalization.GetString("Settings.Apply");
            CancelButton.Content = MeldanixLocalization.GetString("close");
            OKButton.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new SubpageSimple("Ok")), OKButton);
            CancelButton.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new SubpageSimple("Cancel")), CancelButton);
            CloseButton.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new SubpageSimple("CloseButton")), CloseButton);

            categories = MainController.Instance.Core.DataStore.Settings.DriveSpaceManagerInfo.Categories;

            // Each pane gets its own category plus the whole list, and a margin of 3 above and
            // below.
            foreach (var pane in categories.Select(info => new FileCategorySettingsPane(info, categories, new BasicTooltipContentProvider())))
            {
                pane.Margin = new Thickness(0,3,0,3);
                pane.OnChangeMade += CategoryChanged;
                CategoriesPane.Children.Add(pane);
            }
            // The first call sets the Apply button's starting state, which is enabled only if the
            // list already differs from the stored categories.
            CategoryChanged(this, new EventArgs());
            // Recomputes the window region after every layout pass, so the shape follows size
            // changes.
            LayoutUpdated += (a, b) => WindowHelper.UpdateWindowRegion(this, WindowBorder);
        }

        private void RestoreDefaultsLink_Click(object sender, RoutedEventArgs e)
        {
            // Runs the link's tagged action before the list is touched.
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
            // Clear and AddRange keep the list object the panes and Save share.
            categories.Clear();
            categories.AddRange(MainController.Instance.Core.DataStore.Settings.DriveSpaceManagerInfo.DefaultCategories);
            // The old panes point at the removed category objects, so they are rebuilt here.
            ResetCategoryView();
            OnSavableUpdated();
        }

        private void OnSavableUpdated()
        {
            OKButton.IsEnabled = Savable;
        }

        /// <summary>
        /// Evaluated on every read, so it always compares the current list contents.
        /// </summary>
        private bool Savable { get { return MainController.Instance.Core.DataStore.Settings.DriveSpaceManagerInfo.CategoriesChanged(categories); } }

        private void Save()
        {
            MainController.Instance.Core.DataStore.Settings.DriveSpaceManagerInfo.Categories = categories;
        }

        private void ResetCategoryView()
        {
            // Unsubscribes first so discarded panes can no longer call CategoryChanged.
            foreach (var pane in CategoriesPane.Children.OfType<FileCategorySettingsPane>())
            {
                pane.OnChangeMade -= CategoryChanged;
            }
            CategoriesPane.Children.Clear();
            foreach (var pane in categories.Select(info => new FileCategorySettingsPane(info, categories, new BasicTooltipContentProvider())))
            {
                pane.Margin = new Thickness(0, 3, 0, 3);
                pane.OnChangeMade += CategoryChanged;
                CategoriesPane.Children.Add(pane);
            }
            CategoryChanged(this, new EventArgs());
        }

        private void CategoryChanged(object sender, EventArgs e)
        {
            // ToList takes a snapshot, and each pane re-checks its colour against the others after
            // any change.
            CategoriesPane.Children.OfType<FileCategorySettingsPane>().ToList().ForEach(pane => pane.CheckForDuplicateColor() );
            OnSavableUpdated();
        }

        /// <summary>
        /// Shared by Cancel and Close, and it never calls Save, so unapplied edits are not written
        /// back.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
            Close();
        }

        private void ApplyButton_Click(object sender, RoutedEventArgs e)
        {
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
            // Save runs before Close so the list is stored while the window still exists.
            Save();
            Close();
        }
    }
}
