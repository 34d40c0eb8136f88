/*
 * Builds the WPF tree for the advanced system information page from callbacks on
 * ISysinfoPageHandler. Each section becomes a grid row with an icon in the first column and a
 * collapsible expander in the second. Devices and properties that follow go into that expander's
 * panel, which is held in currentSection until the next section replaces it. Property rows are
 * indented by the current device and property nesting depth and shaded on alternate rows. The
 * section panel also collects a plain-text copy of everything added, which its automation peer
 * reports as its name, while the individual text blocks stay hidden from automation.
 */
using System;
using System.Collections.Generic;
using System.Timers;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using zalnono;
using Odyssey.Controls;
using meldanix.models.properties;
using meldanix.models.sysinfo.page;
using PelviMex.Utilities.Ui.Presentation;
using PelviMex.Utilities.Ui.Presentation.Helpers;
using PelviMex.View;
using wpfview.models.properties;
using wpfview.views.CustomControls.Expander;

namespace wpfview.views.pages.sysinfo
{
    /// <summary>
    /// The expanders list is public so the page can expand or collapse every section at once, and
    /// ContentPanel is the root the page places in its scroll viewer.
    /// </summary>
    internal class JALDALIXAdvancedSysinfoPageHandler : ISysinfoPageHandler
    {
        /// <summary>
        /// Receives devices and properties and is replaced by each new section. Before the first
        /// section it is a panel that is not attached to ContentPanel.
        /// </summary>
        private OverriddenAccessibleStackPanel currentSection;
        /// <summary>
        /// Nesting depth counters, raised by HandleProperty and HandleDevice and lowered by
        /// EndProperty and EndDevice. They only return to zero if every start call is matched by
        /// its end call.
        /// </summary>
        private int propertyNumber;
        private int deviceNumber;
        public List<OdcExpander> expanders = new List<OdcExpander>();
        public StackPanel ContentPanel;
        private Grid gridPanel;
        /// <summary>
        /// Holds 0 or 1. A row gets the TableRowBorder style when it is 0, and each section or
        /// device resets it to 0.
        /// </summary>
        private int colorIndex;
        #region Constructors

        public JALDALIXAdvancedSysinfoPageHandler()
        {          
            currentSection = new OverriddenAccessibleStackPanel(){Focusable = true};
            ContentPanel = new StackPanel();
            gridPanel = new Grid();
            // Column 0 sizes to its content and holds the section icons. Column 1 keeps the
            // default star width and takes the remaining space for the expanders.
            ColumnDefinition width = new ColumnDefinition();
            ColumnDefinition width2 = new ColumnDefinition();
            width.Width = new GridLength(0, GridUnitType.Auto);
            gridPanel.ColumnDefinitions.Add(width);
            gridPanel.ColumnDefinitions.Add(width2);
            ContentPanel.Children.Add(gridPanel);
            ContentPanel.Margin = new Thickness(0,0,0,20);
            ContentPanel.ClipToBounds = true;
            // The alternate expander theme is merged at the root panel so that expanders added
            // under it resolve their styles from it.
            ResourceDictionary theme = new ResourceDictionary();
            theme.Source =
                new System.Uri(
                    @"pack://application:,,,/wpfview;Component/views/CustomControls/Expander/Themes/Expander/meldanix.Alternate.xaml");
            ContentPanel.Resources.MergedDictionaries.Add(theme);
        }

        #endregion

        #region ISysinfoPageHandler Members

        /// <summary>
        /// Nothing is left to finish here, because every element is added as its callback arrives.
        /// </summary>
        public void IterationCompleted()
        {
            
        }
    
        public bool CanHandleNonUISection
        {
            get { return false; }
        }

        /// <summary>
        /// The interface overloads drop the description and isDetailedInfo arguments and forward to
        /// the public overloads.
        /// </summary>
        void ISysinfoPageHandler.HandleSection(string title, string description, string imageName)
        {
            HandleSection(title, imageName);
        }

        void ISysinfoPageHandler.HandleSection(string title, string description, string imageName, string trackName)
        {
            HandleSection(title, imageName, trackName);
        }

        void ISysinfoPageHandler.HandleProperty(string key, string title, string value, string guid, bool isDetailedInfo)
        {
            HandleProperty(key, title, value, guid);
        }

        void ISysinfoPageHandler.HandleProperty(string key, string title, Table value, string guid, bool isDetailedInfo)
        {
            HandleProperty(key, title, value, guid);
        }

        public void HandleTool(string title, string description, string trackingId, PelviMex.Actions.IAction action)
        {
        }

        /// <summary>
        /// Sections without a track name throw. Only the four-argument interface overload reaches
        /// the working path.
        /// </summary>
        public void HandleSection(string title, string imageName)
        {            
            throw new System.NotSupportedException();            
        }
        public void HandleSection(string title, string imageName, string trackName)
        {
            // Shading restarts with each section, so the first property row of a section is always
            // shaded.
            colorIndex = 0;
            // WPF element names may not contain '-' or '.', so both become '_'. For example,
            // "sys-info.cpu" becomes "sys_info_cpu".
            OdcExpander newExpander = new OdcExpander() { Header = title, Name = trackName.Replace('-', '_').Replace('.', '_') };
            expanders.Add(newExpander);
            OverriddenAccessibleStackPanel elementHost = new OverriddenAccessibleStackPanel(){Focusable = true};            
            // Shared between the Expanded and Collapsed handlers so that a collapse can cancel a
            // reveal that is still pending.
            Timer opacityTimer = null;
            newExpander.PreviewMouseLeftButtonUp += OnExpanderClicked;
            newExpander.Expanded += delegate
            {
                // The content panel becomes visible only 500 ms after expansion. The timer fires
                // on a pool thread, so the change is marshalled to the panel's dispatcher.
                opacityTimer = new Timer(500) { AutoReset = false };
                opacityTimer.Elapsed += delegate
                {
                    elementHost.Dispatcher.Invoke((Action)(() =>
                                                                    {
                                                                        elementHost.Visibility =
                                                                            Visibility.Visible;
                                                                    }), null);
                };
                opacityTimer.Start();
                // After expansion the tag carries a MORE subpage action for this track.
                // OnExpanderClicked runs whatever action the tag holds when the header is clicked.
                newExpander.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new meldanix.controllers.actions.pagenav.SubpageSimple(trackName, (PelviMex.Actions.SubpageUpdates.MORE))), newExpander);
            };
            newExpander.Collapsed += delegate {
                // Stopping the timer keeps a pending reveal from showing the panel after the
                // collapse.
                if (opacityTimer != null)
                {
                    opacityTimer.Stop();
                }
                elementHost.Visibility = Visibility.Hidden;
                newExpander.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new meldanix.controllers.actions.pagenav.SubpageSimple(trackName, (PelviMex.Actions.SubpageUpdates.LESS))), newExpander);
            };
                
            newExpander.IsExpanded = false;
            newExpander.Content = elementHost;
            // The decorator returns the expander that is actually placed in the grid, so the
            // variable is replaced with it.
            newExpander = JALDALIXOdcExpanderDecorator.SetProperties(newExpander, JALDALIXOdcExpanderDecorator.ExpanderColor.None);
            // Each section adds one row, and the expander and icon both go into the last row, so
            // rows follow call order.
            RowDefinition row = new RowDefinition();
            gridPanel.RowDefinitions.Add(row);
            gridPanel.Children.Add(newExpander);
            Grid.SetRow(newExpander, gridPanel.RowDefinitions.Count - 1);
            Grid.SetColumn(newExpander, 1);
      
            Image im = new Image();
            // The image source is loaded later at ContextIdle priority, after layout work is done.
            // The width then follows the loaded image, while the height stays 24 and Stretch.Fill
            // scales the image to that box.
            im.Dispatcher.BeginInvoke((Action)(() =>
                                                   {
                                                       im.Source =
                                                           ImageManagerBase<ImageSource, ImageManagerFactory>.GetImage24(
                                                               imageName);
                                                       im.Width = im.Source.Width;
                                                   }), DispatcherPriority.ContextIdle);
            im.Height = 24;
            im.Margin = new Thickness(10, 0, 0, 0);
            im.Stretch = Stretch.Fill;
            im.VerticalAlignment = VerticalAlignment.Top;
            im.HorizontalAlignment = HorizontalAlignment.Left;

            gridPanel.Children.Add(im);
            Grid.SetRow(im, gridPanel.RowDefinitions.Count -1);
            Grid.SetColumn(im, 0);
            
            // From here on, devices and properties go into this section's panel until the next
            // section arrives.
            this.currentSection = elementHost;
        }

        private void OnExpanderClicked(object sender, MouseButtonEventArgs e)
        {
            // Runs the action stored in the expander's Tag, which the Expanded and Collapsed
            // handlers keep up to date.
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
        }
        public void EndSection()
        {
        }

        public void HandleDevice(string title, Device device)
        {
            // Each device restarts the shading and deepens the indent. A device inside no other
            // device is indented 10, and a nested one 20.
            colorIndex = 0;
            deviceNumber++;
            SilentTextBlock deviceName = new SilentTextBlock
                                             {
                                                 Text = title, Height = 25, Margin = new Thickness(10 * deviceNumber, 5, 0, 5)
                                             };
            // The text is added to the section's spoken name, because the text block itself has no
            // automation peer.
            this.currentSection.OverriddenContent += "Device: " + title + " .\n";
            this.currentSection.Children.Add(deviceName);
        }

        public void EndDevice()
        {
            // Lowers the depth raised by the matching HandleDevice, so later devices and
            // properties are indented less again.
            deviceNumber--;
        }

        public void HandleProperty(string key, string title, string value, string guid)
        {
            // Raises the depth before the row is placed, and EndProperty lowers it again.
            propertyNumber++;
            SilentTextBlock propertyTitle = new SilentTextBlock { Text = title, TextWrapping = TextWrapping.Wrap, FontWeight = FontWeights.Bold };
            SilentTextBlock propertyValue = new SilentTextBlock { Text = value, TextWrapping = TextWrapping.Wrap };
            Grid propertyGrid = new Grid();
            AccessibleBorder accessibleBorder = new AccessibleBorder { Padding = new Thickness(2) };
            // Gives alternate rows the shading style. For example, the first, third and fifth rows
            // after a section or device start get it.
            if (colorIndex == 0)
            {
                accessibleBorder.Style = UIElementHelper.FindResource("TableRowBorder") as Style;
            }
            accessibleBorder.Child = propertyGrid;
            ColumnDefinition col1Def = new ColumnDefinition();
            // Titles get a fixed 200-pixel column, and values take the rest of the width and wrap.
            col1Def.Width = new GridLength(200);
            propertyGrid.ColumnDefinitions.Add(col1Def);
            ColumnDefinition col2Def = new ColumnDefinition();
            propertyGrid.ColumnDefinitions.Add(col2Def);
            propertyGrid.Children.Add(propertyTitle);
            Grid.SetColumn(propertyTitle, 0);
            propertyGrid.Children.Add(propertyValue);
            Grid.SetColumn(propertyValue, 1);
            // The indent is 10 pixels per level of property and device nesting. A top-level
            // property inside one device has propertyNumber 1 and deviceNumber 1, which gives a
            // left margin of 20.
            accessibleBorder.Margin = new Thickness((propertyNumber + deviceNumber) * 10, 0, 0, 0);
            this.currentSection.Children.Add(accessibleBorder);
            // Builds the section's spoken name as one "title. value ." line per property.
            this.currentSection.OverriddenContent += title + ". " + value + " .\n"; 
            // Toggles between 0 and 1 so the next row gets the other shading.
            colorIndex = (colorIndex+ 1) % 2;
        }

        /// <summary>
        /// Uses the same row layout as the string overload, but the value column holds a grid built
        /// from the table's cells.
        /// </summary>
        public void HandleProperty(string key, string title, Table value, string guid)
        {
            propertyNumber++;
            Grid propertyGrid = new Grid();
            AccessibleBorder accessibleBorder = new AccessibleBorder { Padding = new Thickness(2) };
            if (colorIndex == 0)
            {
                accessibleBorder.Style = UIElementHelper.FindResource("TableRowBorder") as Style;
            }
            accessibleBorder.Child = propertyGrid;
            ColumnDefinition col1Def = new ColumnDefinition();
            col1Def.Width = new GridLength(200);
            propertyGrid.ColumnDefinitions.Add(col1Def);
            ColumnDefinition col2Def = new ColumnDefinition();
            propertyGrid.ColumnDefinitions.Add(col2Def);

            accessibleBorder.Margin = new Thickness((propertyNumber + deviceNumber)*10, 0, 0, 0);
            this.currentSection.Children.Add(accessibleBorder);

            // A null table appends "title.  ." here, because null concatenates as an empty string.
            this.currentSection.OverriddenContent += title + ". " + value + " .\n"; 
            colorIndex = (colorIndex + 1) % 2;
            SilentTextBlock propertyTitle = new SilentTextBlock
                                                {
                                                    Text = title,
                                                    TextWrapping = TextWrapping.Wrap,
                                                    FontWeight = FontWeights.Bold
                                                };
            propertyGrid.Children.Add(propertyTitle);
            Grid.SetColumn(propertyTitle, 0);
            // create table contents
            if (value == null)
            {
                // With no table only the title is shown. The row, its shading and its spoken text
                // are already in place.
                return;
            }

            Grid tableGrid = new Grid();

            // All columns and rows size to their content. Cells are placed by their own row and
            // column indices, and any index beyond these counts lands in the last row or column,
            // because WPF Grid clamps it.
            for (int i = 0; i < value.getCols(); i++)
            {
                ColumnDefinition columnDef = new ColumnDefinition();
                columnDef.Width = new GridLength(1, GridUnitType.Auto);
                tableGrid.ColumnDefinitions.Add(columnDef);
            }

            for (int i = 0; i < value.getRows(); i++)
            {
                RowDefinition rowDef = new RowDefinition();
                rowDef.Height = new GridLength(1, GridUnitType.Auto);
                tableGrid.RowDefinitions.Add(rowDef);
            }

            for (uint i = 0; i < value.getCellCount(); i++)
            {
                TableCell cell = value.getCellAtIndex(i);
                SilentTextBlock text = new SilentTextBlock();
                // Each cell's value is shown trimmed, and its spans let one cell cover several
                // rows or columns.
                text.Text = cell.getValue().toString().Trim();
                text.TextWrapping = TextWrapping.Wrap;

                tableGrid.Children.Add(text);
                Grid.SetColumn(text, (int) cell.getColumn());
                Grid.SetColumnSpan(text, (int) cell.getColSpan());
                Grid.SetRow(text, (int) cell.getRow());
                Grid.SetRowSpan(text, (int) cell.getRowSpan());
            }

            propertyGrid.Children.Add(tableGrid);
            Grid.SetColumn(tableGrid, 1);
        }

        public void EndProperty()
        {
            // Closes the property opened by the last HandleProperty and lowers the indent for the
            // rows that follow.
            propertyNumber--;
        }
        #endregion
    }

    /// <summary>
    /// Stack panel whose automation name is the text collected in OverriddenContent, so a screen
    /// reader reads a whole section as one text element.
    /// </summary>
    internal class OverriddenAccessibleStackPanel : StackPanel
    {
        public string OverriddenContent { get; set; }

        #region Overrides of UIElement

        protected override AutomationPeer OnCreateAutomationPeer()
        {
            // When no text has been collected, the default peer is used.
            if (OverriddenContent == null)
            {
                return base.OnCreateAutomationPeer();
            }

            return new OverriddenAccessibleStackPanelAutomationPeer(this);
        }

        #endregion

        /// <summary>
        /// Reports the panel as a Text control, and its name is the collected text as it stands
        /// each time the name is requested.
        /// </summary>
        private class OverriddenAccessibleStackPanelAutomationPeer : UIElementAutomationPeer
        {
            private OverriddenAccessibleStackPanel OverriddenAccessibleStackPanel;

            public OverriddenAccessibleStackPanelAutomationPeer(OverriddenAccessibleStackPanel
                                                                    OverriddenAccessibleStackPanel)
                : base(OverriddenAccessibleStackPanel)
            {
                this.OverriddenAccessibleStackPanel = OverriddenAccessibleStackPanel;
            }

            protected override AutomationControlType GetAutomationControlTypeCore()
            {
                return AutomationControlType.Text;
            }

            protected override string GetNameCore()
            {
                return this.OverriddenAccessibleStackPanel.OverriddenContent;
            }
        }
    }

    /// <summary>
    /// Text block with no automation peer, so its text is not exposed on its own next to the
    /// section panel's name.
    /// </summary>
    internal class SilentTextBlock : TextBlock
    {
        #region Overrides of UIElement

        protected override AutomationPeer OnCreateAutomationPeer()
        {
            return null;
        }

        #endregion
    }
    
}
