/*
 * Implements a small clickable panel button that shows an image, a text label and an optional
 * status circle, and animates its highlight with the "Select" and "Leave" storyboards from its
 * resources. Selected, AlertStatus and the mouse and focus handlers share the selected flag and
 * the alert state: the Selected setter plays a storyboard only while AlertStatus is None, and
 * leave or lost focus do nothing while the button is selected or alerted. Click is raised through
 * OnClick by a left press and release with no mouse leave in between, by releasing Return, or by
 * the automation peer.
 */
using meldanix.models.messages;
using meldanix.models.properties;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using wpfview.models.properties;

namespace wpfview.views.linkpanels
{
  public partial class JALDALIXSmallLinkPanelButton : UserControl, ILinkPanelButton
  {
    private IconColor statusIconColor = IconColor.None;

    [Category("Custom")]
    public ImageSource DefaultImage
    {
      get { return ImagePanel.Source; }
      set { ImagePanel.Source = value; }
    }

    [Category("Custom")]
    public String TextContent
    {
      get { return TextLabel.Text; }
      set
      {
        TextLabel.Text = value;
      }
    }

    [Category("Custom")]
    private bool selected;
    /// <summary>
    /// The flag is stored first, then Select or Leave is replayed only when no alert is shown. The
    /// cursor becomes an arrow while selected and a hand otherwise.
    /// </summary>
    public bool Selected
    {
      get { return selected; }
      set
      {
        selected = value;

        if (AlertStatus == MessageAlertType.None)
        {
          Storyboard sb;

          if (selected)
          {
            sb = FindResource("Select") as Storyboard;
          }
          else
          {
            sb = FindResource("Leave") as Storyboard;
          }

          if (null != sb)
          {
            sb.Begin();
          }
        }

        if (selected)
        {
          Cursor = System.Windows.Input.Cursors.Arrow;
        }
        else
        {
          Cursor = System.Windows.Input.Cursors.Hand;
        }
      }
    }

    /// <summary>
    /// Setting the current value again does nothing, so a running Indeterminate spin is not
    /// restarted. Any real change first stops the spin and hides the wait image, and only
    /// Indeterminate turns them back on.
    /// </summary>
    public IconColor StatusIconColor
    {
      get { return statusIconColor; }
      set
      {
        if (statusIconColor != value)
        {
          statusIconColor = value;

          ImageSource img = null;

          waitimage.Visibility = Visibility.Hidden;
          ((Storyboard)FindResource("Spin")).Stop();

          // Each color maps to one named image, and Indeterminate reuses the gray circle under the
          // spinner. None leaves img null, and any value not listed throws.
          switch (statusIconColor)
          {
            case IconColor.Blue:
              img = ImageManager.GetImage("circle_blue_i");
              break;
            case IconColor.Green:
              img = ImageManager.GetImage("circle_green_tick");
              break;
            case IconColor.Gray:
              img = ImageManager.GetImage("circle_gray");
              break;
            case IconColor.Orange:
              img = ImageManager.GetImage("circle_orange");
              break;
            case IconColor.Red:
              img = ImageManager.GetImage("circle_red_x");
              break;
            case IconColor.Yellow:
              img = ImageManager.GetImage("circle_yellow_bang");
              break;
            case IconColor.Indeterminate:
              img = ImageManager.GetImage("circle_gray");
              waitimage.Visibility = Visibility.Visible;
              ((Storyboard)FindResource("Spin")).Begin();
              break;
            default:
              throw new NotImplementedException("Status icon color: " + statusIconColor + " not implemented");
            case IconColor.None:
              break;
          }
          // A null image, as left by None, hides the circle instead of filling it.
          if (img == null)
          {
            statusIconEllipse.Visibility = Visibility.Hidden;
          }
          else
          {
            statusIconEllipse.Visibility = Visibility.Visible;
            statusIconEllipse.Fill = new ImageBrush(img);
          }
        }
      }
    }

    public string StatusIconText
    {
      get { return statusIconLabel.Content as string; }
      set
      {
        statusIconLabel.Content = value;

        // Text set while no color is chosen falls back to Gray, which makes the circle visible.
        // Clearing the text does not reset the color.
        if (!string.IsNullOrEmpty(value) && statusIconColor == IconColor.None)
        {
          StatusIconColor = IconColor.Gray;
        }
      }
    }

    public JALDALIXSmallLinkPanelButton()
    {
      InitializeComponent();

      // The "idea" configuration variant swaps in a different selected-background brush taken from
      // the application resources.
      if (meldanix.controllers.MainController.Instance.Core.Configuration.Variant == "idea")
      {
        SelectedBackground.Background = PelviMex.Utilities.Ui.Presentation.Helpers.UIElementHelper.FindResource("SelectedIdeaBackgroundBrush") as Brush;
      }
    }

    /// <summary>
    /// Holds the last left press inside the control. MouseLeave clears it, so a press dragged out
    /// and released elsewhere does not click.
    /// </summary>
    MouseEventArgs mouseArgs;
    protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
    {
      base.OnMouseLeftButtonUp(e);
      if (mouseArgs != null)
      {
        OnClick(e);
      }
    }
    protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
    {
      base.OnMouseLeftButtonDown(e);
      mouseArgs = e;
    }
    protected override void OnKeyUp(KeyEventArgs e)
    {
      base.OnKeyUp(e);
      // Releasing Return while the control has keyboard focus clicks as well.
      if (e.Key == Key.Return)
      {
        OnClick(e);
      }
    }

    public EventHandler Click;
    /// <summary>
    /// e is null when the automation path raises the click.
    /// </summary>
    protected virtual void OnClick(EventArgs e)
    {
      if (Click != null)
      {
        Click(this, e);
      }
    }
    public void AddClickHandler(EventHandler handler)
    {
      Click += handler;
    }

    private meldanix.models.messages.MessageAlertType alertStatus;
    /// <summary>
    /// Warning shows the alert background and any other value collapses it. Going back to None sets
    /// SelectedBackground's visibility directly from Selected instead of replaying a storyboard.
    /// </summary>
    public meldanix.models.messages.MessageAlertType AlertStatus
    {
      get { return alertStatus; }
      set
      {
        alertStatus = value;

        AlertBackground.Visibility = alertStatus == meldanix.models.messages.MessageAlertType.Warning ? Visibility.Visible : Visibility.Collapsed;
        if (alertStatus == meldanix.models.messages.MessageAlertType.None)
        {
          SelectedBackground.Visibility = Selected ? Visibility.Visible : Visibility.Collapsed;
        }
      }
    }

    /// <summary>
    /// The explicit interface members pass straight through to the control's own IsEnabled and
    /// Visibility.
    /// </summary>
    bool ILinkPanelButton.IsEnabled
    {
      set { IsEnabled = value; }
    }

    Visibility ILinkPanelButton.Visibility
    {
      get
      {
        return Visibility;
      }
      set
      {
        Visibility = value;
      }
    }

    #region Mouse Events
    /// <summary>
    /// Hover plays Select unless the button is already selected, even while an alert is set.
    /// </summary>
    private void UserControl_MouseEnter(object sender, MouseEventArgs e)
    {
      if (selected)
      {
        return;
      }

      Storyboard sb = FindResource("Select") as Storyboard;
      if (null != sb)
      {
        sb.Begin();
      }
    }
    private void UserControl_GotFocus(object sender, RoutedEventArgs e)
    {
      if (selected)
      {
        return;
      }

      Storyboard sb = FindResource("Select") as Storyboard;
      if (null != sb)
      {
        sb.Begin();
      }
    }
    /// <summary>
    /// Resets the pending press before any early return, so a later release outside a fresh press
    /// cannot click.
    /// </summary>
    private void UserControl_MouseLeave(object sender, MouseEventArgs e)
    {
      mouseArgs = null;

      if (selected || AlertStatus != meldanix.models.messages.MessageAlertType.None)
      {
        return;
      }

      Storyboard sb = FindResource("Leave") as Storyboard;
      if (null != sb && !selected)
      {
        sb.Begin();
      }
    }
    private void UserControl_LostFocus(object sender, RoutedEventArgs e)
    {
      if (selected || AlertStatus != meldanix.models.messages.MessageAlertType.None)
      {
        return;
      }

      Storyboard sb = FindResource("Leave") as Storyboard;
      if (null != sb && !selected)
      {
        sb.Begin();
      }
    }
    #endregion

    /// <summary>
    /// Lets the automation peer raise Click without a mouse or keyboard event.
    /// </summary>
    internal void AutomationButtonBaseClick()
    {
      OnClick(null);
    }

    protected override AutomationPeer OnCreateAutomationPeer()
    {
      return new JALDALIXLinkPanelButtonAutomationPeer(this);
    }
  }
}
