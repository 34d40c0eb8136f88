/*
 * Footer with settings, help, support and an optional feedback link, each labelled from
 * localization and tagged with the action it runs. The constructor decides whether the feedback
 * link is shown from the configured variant and feedback URL. Button_Click runs whatever action is
 * tagged on the sender. The help click runs its tagged action and then opens a context menu above
 * the help button, adjusted to the screen under the cursor.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using zalnono;
using PelviMex;
using PelviMex.Actions;
using PelviMex.GAPI;
using meldanix.controllers;
using meldanix.controllers.actions.pagenav;
using meldanix.models;
using meldanix.models.properties;
using PelviMex.View;
using SWF = System.Windows.Forms;
using System.Windows.Media;
using wpfview.views.headers;

namespace wpfview.views.footers
{
  /// <summary>
  /// Interaction logic for InceptionFooter.xaml
  /// </summary>
  public partial class InceptionFooter
  {
    /// <summary>
    /// Replaced with a newly fetched menu on each help click.
    /// </summary>
    private ContextMenu helpMenu;

    public InceptionFooter()
    {
      InitializeComponent();

      this.Name = "Footer";
      this.Tag = ElementTagHelper.CreateFromElement( this, UIElementSignificance.Section );

      IActionFactory actionFactory = MainController.Instance.ViewController.ActionFactory;

      SettingsLink.Content = Core.Instance.Localization.GetString( "CUIWindow.tablink.settings" );
      SettingsLink.Tag = ElementTagHelper.CreateFromElement( new ElementTagWithAction( actionFactory.CreateShowApplicationSettingsPage() ), SettingsLink );
      HelpLink.Content = Core.Instance.Localization.GetString( "Help.title" );
      HelpLink.Tag = ElementTagHelper.CreateFromElement( new ElementTagWithAction( new SubpageSimple( "HelpButton", SubpageUpdates.CurrentPage, "" ) ), HelpLink );

      SupportLink.Content = Core.Instance.Localization.GetString( "support" );
      PowerdByText.Text = Core.Instance.Localization.GetString( "footer.logo" );

      SupportLink.Tag = ElementTagHelper.CreateFromElement( new ElementTagWithAction( actionFactory.CreateShowSupportPage() ), SupportLink );
      
      // One variant always hides the feedback link; other variants show it only with a non-empty
      // feedback URL and a variant other than a second excluded one.
      if (Core.Instance.Configuration.Variant == "corsair")
      {
        this.FeedbackLink.Visibility = Visibility.Collapsed;
      }
      else if (!string.IsNullOrEmpty( AppSetting.SEND_FEEDBACK_URL.StringValue ) && Core.Instance.Configuration.Variant != "brilenor")
      {
        // The launch action goes on the hyperlink's tag, built with FeedbackLink as the tag's
        // element.
        this.FeedbackLinkHyperlink.Tag = ElementTagHelper.CreateFromElement( new ElementTagWithAction( actionFactory.CreateLaunchWebPage( AppSetting.SEND_FEEDBACK_URL.StringValue ) ), FeedbackLink );
        // Clearing the inlines first leaves only the localized feedback text.
        this.FeedbackLinkHyperlink.Inlines.Clear();
        this.FeedbackLinkHyperlink.Inlines.Add( new Run( Core.Instance.Localization.GetString("gethelp.feedback") ) );
        
      }
      else
        this.FeedbackLink.Visibility = Visibility.Collapsed;
    }

    private void Button_Click( object sender, RoutedEventArgs e )
    {
      // Nothing runs when the sender's tag carries no action.
      IAction action = ElementTagHelper.IActionFromTaggedElement( sender );
      if (action != null)
        MainController.Instance.ActionManager.Execute( action );
    }

    private void help_Click( object sender, RoutedEventArgs e )
    {
      ElementTagHelper.ExecuteActionOfTaggedElement( sender );

      Point helpButtonPosition = GetHelpButtonPosition();
     
        helpMenu = views.headers.HelpDropDown.GetHelpContextMenuStrip();
        helpMenu.Placement = System.Windows.Controls.Primitives.PlacementMode.AbsolutePoint;
        // The menu is opened before its actual size is read, because ActualHeight and ActualWidth
        // are zero before layout.
        helpMenu.IsOpen = true;
        // A button top at Y 400 and a 120-high menu give an offset of 280, so the menu ends at the
        // button.
        helpMenu.VerticalOffset = helpButtonPosition.Y - helpMenu.ActualHeight;
        helpMenu.HorizontalOffset = helpButtonPosition.X;

        System.Windows.Forms.Screen myScreen = System.Windows.Forms.Screen.FromPoint( System.Windows.Forms.Cursor.Position );
        // If the button's corner lies off the cursor's screen, the menu snaps to that screen's
        // left edge and no further adjustment runs.
        if (!myScreen.Bounds.Contains( (int)helpMenu.HorizontalOffset, (int)helpButtonPosition.Y ))
        {
            helpMenu.HorizontalOffset = myScreen.Bounds.Left;
            return;
        }

        if (helpButtonPosition.X + helpMenu.ActualWidth > myScreen.Bounds.Right)
        {
            // With X 1000, width 300 and right edge 1280, the offset becomes 1000 + (1280 − 1000 −
            // 300) = 980.
            helpMenu.HorizontalOffset = helpButtonPosition.X + (myScreen.Bounds.Right - helpButtonPosition.X - helpMenu.ActualWidth);
        }                                             
    }           

    private Point GetHelpButtonPosition()
    {
        Point ButtonPoint = HelpLink.PointToScreen(new Point(0, 0));

        PresentationSource source = PresentationSource.FromVisual(this);
        // With no presentation source, or no composition target below, the origin (0,0) is
        // returned.
        if (source == null)
            return new Point();

        if (source.CompositionTarget == null)
            return new Point();

        // Converts device pixels to device-independent units using the source's DPI transform.
        return source.CompositionTarget.TransformFromDevice.Transform(ButtonPoint);
    }
  }
}
