/*
 * Footer with diagnostics, help and test-log links, each labelled from localization and tagged
 * with the action it runs. After enumeration finishes, EnableTestLogLink is registered with the
 * script observer; each time it is notified it stores the finished script, registers itself again
 * and enables the test-log link. Clicking the test-log link runs its tagged action, dims the main
 * window, shows the last script's detailed log modally, then removes the dimming. Clicking help
 * runs its action and opens a context menu above the button, adjusted to the screen under the
 * cursor.
 */
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using zalnono;
using PelviMex;
using PelviMex.Actions;
using meldanix.controllers;
using meldanix.controllers.actions.pagenav;
using meldanix.interfaces;
using meldanix.models.script;
using PelviMex.View;
using wpfview.views.windows.main;

namespace wpfview.views.footers
{
  /// <summary>
  /// Interaction logic for InceptionEssentialsFooter.xaml
  /// </summary>
  public partial class InceptionEssentialsFooter : UserControl
  {
    private static readonly MeldanixLog LOG = MeldanixLog.GetLogger( typeof( InceptionEssentialsFooter ) );

    /// <summary>
    /// Null until a script has finished; handed to the test-log dialog as is.
    /// </summary>
    private Script lastRunScript;
    private ContextMenu helpMenu;

    public InceptionEssentialsFooter()
    {
      InitializeComponent();

      this.Name = "Footer";
      this.Tag = ElementTagHelper.CreateFromElement( this, UIElementSignificance.Section );

      IActionFactory actionFactory = MainController.Instance.ViewController.ActionFactory;

      LaunchDiagsLink.Content = Core.Instance.Localization.GetString( "footer.button.diags" );
      // Button_Click and the other click handlers read the action back from this tag on the
      // sender.
      LaunchDiagsLink.Tag = ElementTagHelper.CreateFromElement( new ElementTagWithAction( actionFactory.CreateShowScriptConfirmationPage() ), LaunchDiagsLink );
      HelpLink.Content = Core.Instance.Localization.GetString( "Help.title" );
      HelpLink.Tag = ElementTagHelper.CreateFromElement( new ElementTagWithAction( new SubpageSimple( "HelpButton", SubpageUpdates.CurrentPage, "" ) ), HelpLink );

      TestLogLink.Content = Core.Instance.Localization.GetString( "footer.button.log" );
      PowerdByText.Text = Core.Instance.Localization.GetString( "footer.logo" );
      TestLogLink.Tag = ElementTagHelper.CreateFromElement( new ElementTagWithAction( new SubpageSimple( "TestLogButton", SubpageUpdates.CurrentPage, "" ) ), TestLogLink );

      // Script observation begins only once enumeration has finished.
      MainController.Instance.EnumerationManager.OnEnumerationFinished += EnumerationManager_OnEnumerationFinished;

    }

    private void EnumerationManager_OnEnumerationFinished(object source, EnumerationFinishedEventArgs args)
    {
      ScriptFinishedObserver.AddObserver( EnableTestLogLink );
    }

    private void EnableTestLogLink( Script s )
    {
      // Observer callbacks may arrive off the UI thread, so the call is queued and returns before
      // any UI is touched.
      if (MainController.Instance.InvokeRequired)
      {
        MainController.Instance.QueueAsynchronousProcess( () =>
        {
          EnableTestLogLink( s );
        } );
        return;
      }

      lastRunScript = s;
      // Registers again so that later finished scripts also update lastRunScript.
      ScriptFinishedObserver.AddObserver( EnableTestLogLink );

      TestLogLink.IsEnabled = true;
    }

    private void Button_Click( object sender, RoutedEventArgs e )
    {
      // A sender whose tag carries no action does nothing.
      IAction action = ElementTagHelper.IActionFromTaggedElement( sender );
      if (action != null)
        MainController.Instance.ActionManager.Execute( action );
    }

    private void help_Click( object sender, RoutedEventArgs e )
    {
      ElementTagHelper.ExecuteActionOfTaggedElement( sender );

      Point helpButtonPosition = GetHelpButtonPosition();
     
        // A new menu is fetched on every click and replaces the previous one.
        helpMenu = views.headers.HelpDropDown.GetHelpContextMenuStrip();
        helpMenu.Placement = System.Windows.Controls.Primitives.PlacementMode.AbsolutePoint;
        // ActualHeight and ActualWidth stay zero until the menu is laid out, so it is opened
        // before the offsets are computed.
        helpMenu.IsOpen = true;
        // Places the menu's bottom on the button's top: a button at Y 700 with a 150-high menu
        // gives an offset of 550.
        helpMenu.VerticalOffset = helpButtonPosition.Y - helpMenu.ActualHeight;
        helpMenu.HorizontalOffset = helpButtonPosition.X;

        System.Windows.Forms.Screen myScreen = System.Windows.Forms.Screen.FromPoint( System.Windows.Forms.Cursor.Position );
        // If the button's top-left lies outside the cursor's screen, the menu moves to that
        // screen's left edge and the right-edge check is skipped.
        if (!myScreen.Bounds.Contains( (int)helpMenu.HorizontalOffset, (int)helpButtonPosition.Y ))
        {
            helpMenu.HorizontalOffset = myScreen.Bounds.Left;
            return;
        }

        // Right overflow shifts the menu left: X 1800, width 200, right edge 1920 gives 1800 +
        // (1920 − 1800 − 200) = 1720.
        if (helpButtonPosition.X + helpMenu.ActualWidth > myScreen.Bounds.Right)
        {
            helpMenu.HorizontalOffset = helpButtonPosition.X + (myScreen.Bounds.Right - helpButtonPosition.X - helpMenu.ActualWidth);
        }                                             
    }           

    private Point GetHelpButtonPosition()
    {
        Point ButtonPoint = HelpLink.PointToScreen(new Point(0, 0));

        PresentationSource source = PresentationSource.FromVisual(this);
        // Without a presentation source or composition target the origin (0,0) is returned.
        if (source == null || source.CompositionTarget == null)
            return new Point();

        // Converts device pixels to device-independent units; at 150% scaling a device X of 1500
        // becomes 1000.
        return source.CompositionTarget.TransformFromDevice.Transform(ButtonPoint);
    }

    private void TestLogLink_Click(object sender, RoutedEventArgs e)
    {
      // In service mode the click is ignored entirely, including its tagged action.
      if (Core.Instance.Configuration.HasCommandLineOption("service"))
      {
        LOG.Debug("Suppressing action to click test log link because the UI is running in service mode");
        return;
      }

      ElementTagHelper.ExecuteActionOfTaggedElement( sender );

      // The dark layer is applied only when the main window is an InceptionWindow.
      InceptionWindow window = System.Windows.Application.Current.MainWindow as InceptionWindow;
      if (window != null)
        window.ApplyDarkLayer();

      // ShowDialog blocks until the dialog closes, so the dark layer stays for the dialog's
      // lifetime.
      new views.pages.testing.scriptresult.RENBELIX.RENBELIXDetailedTestLogDialog( lastRunScript, null ).ShowDialog();

      if (window != null)
        window.RemoveDarkLayer();
    }
  }
}
