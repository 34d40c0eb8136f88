using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

using PelviMex.Utilities.Ui;
using PelviMex.View;
using wpfview.controllers.actions.decorator;
using wpfview.controllers.actions.pagenav;

namespace wpfview.views.layouts {
  /// <summary>
  /// Interaction logic for RENBELIXLayout.xaml
  /// </summary>
  public partial class RENBELIXLayout : System.Windows.Controls.UserControl, ILayout {
    public RENBELIXLayout() {
      InitializeComponent();
      SizeChanged += RENBELIXLayout_SizeChanged;
      LayoutGrid.Loaded += LayoutGridOnLoaded;
      PageGrid.SizeChanged += PageGridOnSizeChanged;
    }

    private void LayoutGridOnLoaded(object sender, RoutedEventArgs routedEventArgs) {
      LayoutGrid.SizeChanged += LayoutGridOnSizeChanged;
    }

    private void LayoutGridOnSizeChanged(object sender, SizeChangedEventArgs sizeChangedEventArgs) {
      if (PelviMex.Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread) {
        PelviMex.Core.Instance.UISynchronization.QueueTask(new UITaskDelegate(() => LayoutGridOnSizeChanged(sender, sizeChangedEventArgs)));
        return;
      }

      if (LinkPanelControl == null) {
        return;
      }
      LinkPanelVisible = (LinkPanelControl.Visibility == Visibility.Visible);
    }

    #region Layout Engine Interface

    private static void RENBELIXLayout_SizeChanged(object sender, SizeChangedEventArgs e) {
    }

    /// <summary>
    /// Handles a resize of the PageGrid.Children.  This is required because a subset of pages rely on a height for correct rendering,
    /// and the ScrollViewer parent does not provide that. As such, within the page a ListView GridView may not appear correctly.
    /// This is a hack to force an initial size to be correct for such pages, as best as possible.
    /// BTW - a concrete issue was seen when the page had a ListView GridView and odd rendering errors/horizonal scrollbar seen.
    /// </summary>
    private void PageGridOnSizeChanged(object sender, SizeChangedEventArgs sizeChangedEventArgs) {
      if (PelviMex.Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread) {
        PelviMex.Core.Instance.UISynchronization.QueueTask(new UITaskDelegate(() => PageGridOnSizeChanged(sender, sizeChangedEventArgs)));
        return;
      }

      if (PageGrid.Children.Count == 0) {
        return;
      }
      var width = PageGrid.Children.OfType<FrameworkElement>().Select(fe => fe.ActualWidth).Max();
      if (!width.Equals(double.NaN) && width > PageGrid.ActualWidth) {
        PageGrid.Width = width;
      }
    }

    #region Properties

    #region Element Accessor Properties

    public FrameworkElement HeaderPanelControl {
      get {
        return null; // Keep the Header in a different location definition.
      }
      set {
        // Putting the header into this location wont work, so it's forced into the master window grid location.
      }
    }

    public FrameworkElement PagePanelControl {
      get { return getRowAndColumn(PageGrid, 0, 1); }
      set { setRowAndColumn(PageGrid, value, 0, 1, 1, 1); }
    }

    public FrameworkElement LinkPanelControl {
      get { return getRowAndColumn(LayoutGrid, 1, 0); }
      set { setRowAndColumn(LayoutGrid, value, 1, 0, 1, 1); }
    }

    public FrameworkElement SubLinkPanelControl {
      get { return getRowAndColumn(LayoutGrid, 2, 0); }
      set { setRowAndColumn(LayoutGrid, value, 2, 0, 2, 1); }
    }

    public FrameworkElement FooterPanelControl {
      private get { return getRowAndColumn(LayoutGrid, 3, 1); }
      set { setRowAndColumn(LayoutGrid, value, 3, 1, 1, 1); }
    }

    #endregion

    #region Simple get/set Properties

    public bool HeaderVisible {
      set {
        // Default value is to always remain visible.
      }
    }

    public bool Visible {
      set {
        Visibility = value ? Visibility.Visible : Visibility.Hidden;
      }
    }

    public bool LinkPanelVisible {
      set {
        LinkPanelControl.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
        var sum = MainWindowUtility.Width;     
        if (value) {
          // Add in the Scroller and move the pageGrid into it.
          Scroller.Margin = new Thickness(50, 80, 0, 0);
          PageGrid.Margin = new Thickness(0, 0, 50, 15);
          var correctedWidth = (sum - 302) - Scroller.Margin.Left - PageGrid.Margin.Right;
          if (!PageGrid.ActualWidth.Equals(correctedWidth) &&
               !PageGrid.Width.Equals(correctedWidth)) {
            PageGrid.Width = correctedWidth;
          }
          PageGrid.HorizontalAlignment = HorizontalAlignment.Left;
          Scroller.HorizontalScrollBarVisibility = Scroller.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
          Scroller.CanContentScroll = true;
          if (!LayoutGrid.Children.Contains(Scroller)) { LayoutGrid.Children.Add(Scroller); }
          if (LayoutGrid.Children.Contains(PageGrid)) { LayoutGrid.Children.Remove(PageGrid); }
          Scroller.Content = PageGrid;
        }
        else {
          // Remove the Scroller and return pageGrid to grid.
          Scroller.Margin = new Thickness(0, 0, 0, 0);
          PageGrid.Margin = new Thickness(0, 0, 0, 0);
          PageGrid.Width = sum - 2; // slight right gap on some screens, so reduce width by 2 pixels.
          PageGrid.HorizontalAlignment = HorizontalAlignment.Stretch;
          Scroller.HorizontalScrollBarVisibility = Scroller.VerticalScrollBarVisibility = ScrollBarVisibility.Disabled;
          Scroller.CanContentScroll = false;
          Scroller.Content = null;
          if (!LayoutGrid.Children.Contains(PageGrid)) { LayoutGrid.Children.Add(PageGrid); }
          if (LayoutGrid.Children.Contains(Scroller)) { LayoutGrid.Children.Remove(Scroller); }
        }

        // The disk utility page handles its own sizing and scrolling.
        var subPage = meldanix.controllers.MainController.Instance.ActionManager.CurrentAction as ShowSubPage;
        if (subPage == null || !(subPage.pageAction is ShowDiskUtilityAppPage)) {
          return;
        }
        Scroller.HorizontalScrollBarVisibility = Scroller.VerticalScrollBarVisibility = ScrollBarVisibility.Disabled;
        Scroller.CanContentScroll = false;
        PageGrid.ClearValue(WidthProperty);
        PageGrid.HorizontalAlignment = HorizontalAlignment.Stretch;
      }
    }

    public bool SubLinkPanelVisible {
      set {
        if (value) {
          SubLinkPanelControl.Visibility = Visibility.Visible;
          SubLinkPanelColumn.Width = new GridLength(1, GridUnitType.Star);
        }
        else {
          SubLinkPanelControl.Visibility = Visibility.Collapsed;
          SubLinkPanelColumn.Width = GridLength.Auto;
        }
      }
    }

    public bool FooterVisible {
      set {
        if (value) {
          FooterPanelControl.Visibility = Visibility.Visible;
          FooterRow.Height = new GridLength(1, GridUnitType.Auto);
        }
        else {
          FooterPanelControl.Visibility = Visibility.Collapsed;
          FooterRow.Height = new GridLength(0, GridUnitType.Pixel);
        }
      }
    }

    #endregion

    #endregion

    #endregion

    #region Handle Grid Movement

    private static FrameworkElement getRowAndColumn(Panel grid, int row, int column) {
      return grid.Children.Cast<UIElement>().Where(uie => IsInPosition(uie, row, column))
        .Select(uie => uie as FrameworkElement).FirstOrDefault();
    }

    private static void setRowAndColumn(Panel grid, FrameworkElement fe, int row, int column, int rowSpan, int columnSpan) {
      grid.Children.OfType<UIElement>().Where(uie => IsInPosition(uie, row, column)).ToList().ForEach(grid.Children.Remove);
      grid.Children.Add(fe);
      Grid.SetRow(fe, row);
      Grid.SetRowSpan(fe, rowSpan);
      Grid.SetColumn(fe, column);
      Grid.SetColumnSpan(fe, columnSpan);
      fe.Margin = new Thickness(0);
      fe.HorizontalAlignment = HorizontalAlignment.Stretch;
      fe.VerticalAlignment = VerticalAlignment.Stretch;
      fe.Width = double.NaN;
      fe.Height = double.NaN;
    }

    private static bool IsInPosition(UIElement element, int row, int column) {
      return Grid.GetRow(element) == row && Grid.GetColumn(element) == column;
    }
    #endregion
  }
}
