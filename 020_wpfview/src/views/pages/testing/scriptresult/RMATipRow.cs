/*
 * Shows a tip row made of a 16-pixel icon beside wrapped text. The text is turned into a hyperlink
 * whose tag holds a ShowRMAAction for the given device, test and result, and clicking the link
 * executes that tagged action.
 */
using System.Windows;
using System.Windows.Controls;
using zalnono;
using meldanix.controllers.actions.pagenav;
using meldanix.models.properties;
using PelviMex.View;
using PelviMex.Utilities.Ui.Presentation;

namespace wpfview.views.pages.testing.scriptresult
{
    class RMATipRow : TipRow
    {
        private Test test;
        private Device device;
        private TestResult result;
        public RMATipRow(TipType tipType, Test test, Device device, TestResult result, string Text, string ExtendedText) : base(tipType, Text, ExtendedText)
        {
            this.test = test;
            this.device = device;
            this.result = result;

            Grid grid = new Grid();
            // A fixed 24-pixel column holds the 16-pixel icon. The star column gives the text the
            // remaining width.
            grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(24, GridUnitType.Pixel) });
            grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });
            this.Content = grid;

            Image icon = new Image();
            icon.Height = 16;
            icon.HorizontalAlignment = HorizontalAlignment.Left;
            icon.Source = wpfview.models.properties.ImageManagerFactory.GetImage16("na");
            icon.VerticalAlignment = VerticalAlignment.Top;
            icon.Width = 16;
            grid.Children.Add(icon);

            TextBlock textBlock1 = new TextBlock();
            textBlock1.Text = Text;
            textBlock1.TextWrapping = TextWrapping.Wrap;
            textBlock1.VerticalAlignment = VerticalAlignment.Center;
            grid.Children.Add(textBlock1);
            Grid.SetColumn(textBlock1, 1);
            // The hyperlink is created over the text block's whole content range, so all of the
            // text becomes clickable.
            AccessibleHyperlink rmaTip = new AccessibleHyperlink(textBlock1.ContentStart, textBlock1.ContentEnd) { Name = "RMATip" };
            rmaTip.Tag = ElementTagHelper.CreateFromElement(
                    new ElementTagWithAction(new ShowRMAAction(device, test, result)), rmaTip);
            rmaTip.Click += new RoutedEventHandler(LinkClicked);
        }

        /// <summary>
        /// This handler is virtual, so subclasses can replace or extend the click behaviour.
        /// </summary>
        protected virtual void LinkClicked(object sender, RoutedEventArgs e)
        {
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
        }

    }
}
