/*
 * Builds the test-confirmation page from the category tree once the machine has been enumerated.
 * The constructor subscribes to every finished enumeration and also builds right away if one has
 * already happened; until then it shows a wait cursor. AddCategories clears the panel and adds,
 * for each top-level category, a header and a wrap panel of cells for its shown devices and
 * sub-categories. A category with no cells is skipped. A device cell removes itself when its
 * device goes away. The factory makes the page for the page cache.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using meldanix.controllers;
using meldanix.interfaces;
using meldanix.models.categorizer;
using meldanix.models.device;
using PelviMex.Utilities.Ui.Presentation;
using PelviMex.Utilities.Ui.Presentation.Helpers;
using PelviMex.View;
using zalnono;

namespace wpfview.views.pages.testing.scriptconfirmation.RENBELIX
{
    /// <summary>
    /// The RENBELIX test confirmation: each category of the category tree with a cell for each of its devices and
    /// sub-categories that can be tested; a cell starts its tests. The cells come once the machine is enumerated.
    /// </summary>
    public partial class RENBELIXScriptConfirmationPage : UserControl, ICachedPage
    {
        public RENBELIXScriptConfirmationPage()
        {
            InitializeComponent();

            Name = "DiagnosticsPage";
            Tag = ElementTagHelper.CreateFromElement(this, UIElementSignificance.Primary);

            // BeginInvoke runs AddCategories on the page's dispatcher thread, whatever thread
            // raises the event. Each finished enumeration rebuilds the page.
            MainController.Instance.EnumerationManager.OnEnumerationFinished += (source, args) => Dispatcher.BeginInvoke(new Action(AddCategories));
            if (MainController.Instance.EnumerationManager.HasFirstEnumerationHappened)
            {
                AddCategories();
            }
            else
            {
                // AddCategories sets the cursor back to the arrow when the cells arrive.
                Cursor = Cursors.Wait;
            }
        }

        public static IPageFactory getPageFactory()
        {
            return new RENBELIXScriptConfirmationPageFactory();
        }

        private void AddCategories()
        {
            Cursor = Cursors.Arrow;
            // Clearing first keeps a later enumeration from adding every category a second time.
            contentPanel.Children.Clear();
            // Only category nodes at the top level become sections; devices at that level are
            // skipped.
            foreach (CategoryNode category in CategorizerUtility.GetListOfTopLevelNodes().OfType<CategoryNode>())
            {
                var cells = new WrapPanel();
                foreach (ICategoryNode node in CategorizerUtility.GetListOfTopLevelNodes(category))
                {
                    var deviceNode = node as DeviceNode;
                    if (deviceNode != null && DeviceUtility.DisplayDevice(deviceNode.device()))
                    {
                        var cell = new RENBELIXDeviceCell(deviceNode.device(), deviceNode.script());
                        // The removal goes through the dispatcher and removes exactly this cell
                        // from its own category's panel, both of which the lambda captures per
                        // iteration.
                        cell.DeviceRemoved += (sender, args) => Dispatcher.BeginInvoke(new Action(() => cells.Children.Remove(cell)));
                        cells.Children.Add(cell);
                    }
                    var subCategory = node as CategoryNode;
                    if (subCategory != null && CategorizerUtility.IsCategoryNodeOkToDisplay(subCategory))
                    {
                        cells.Children.Add(new RENBELIXDeviceCell(subCategory));
                    }
                }
                // A category with nothing to show gets no header.
                if (cells.Children.Count == 0)
                {
                    continue;
                }
                contentPanel.Children.Add(new AccessibleTextBlock { Text = category.title(), Margin = new Thickness(10, 10, 10, 5), Style = UIElementHelper.FindResource("HeaderText") as Style });
                contentPanel.Children.Add(cells);
            }
        }
    }

    class RENBELIXScriptConfirmationPageFactory : IPageFactory
    {
        public string getHash()
        {
            // object.ToString gives the type's full name, so every factory of this kind returns
            // the same hash.
            return ToString();
        }

        public object getNewPage()
        {
            return new RENBELIXScriptConfirmationPage();
        }
    }
}
