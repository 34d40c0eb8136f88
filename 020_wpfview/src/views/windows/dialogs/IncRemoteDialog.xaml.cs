/*
 * Shows a dialog window for linking the machine to the toolbox remote service, laid out according
 * to a connection status fetched once, synchronously, in the constructor. That status is kept in
 * _dialogType and selects what the single action button does when clicked: disconnect, connect
 * with the typed device token, or save the internet opt-in settings. _allowInternet mirrors the
 * checkbox and, together with the token length check, decides whether the action button is
 * enabled. A successful disconnect switches both the layout and _dialogType to the connect state,
 * so the same button connects on the next click.
 */
namespace wpfview.views.windows.dialogs {
  using System.Net.Http;
  using System.Threading.Tasks;
  using System.Windows;
  using System.Windows.Controls;
  using System.Windows.Media;
  using Color = System.Windows.Media.Color;

  using meldanix.controllers;
  using meldanix.controllers.actions.pagenav;
  using meldanix.helpers.toolboxremote;
  using meldanix.interfaces;
  using meldanix.models.properties;

  using PelviMex;
  using PelviMex.Internet;

  using PelviMex.Utilities.Ui.Presentation;

  using PelviMex.View;

  using wpfview.views.helpers;

  /// <summary>
  /// Displays an dialog for the toolbox remote.
  /// </summary>
  public partial class IncRemoteDialog : Window {
    /// <summary>Static logger</summary>
    private static readonly MeldanixLog LOG = MeldanixLog.GetLogger(typeof(IncRemoteDialog));

    /// <summary>
    /// Gets a value indicating whether the settings can be saved.
    /// </summary>
    public bool Saveable {
      // True unless the checkbox agrees with both current settings: downloads at
      // ALLOWED_INSTALL_REPAIR and an upload level whose integer value is at least 2. Example:
      // checked, downloads allowed and uploads at 2 gives !(true && true) = false, so there is
      // nothing to save; checked with downloads not allowed gives true. A null IsChecked makes
      // both lifted comparisons false, so the result is true.
      get {
        return !(this.enableCheckbox.IsChecked == (MainController.Instance.Core.Internet.Access.DownloadLevelAllowed == InternetAccessDownloadLevel.ALLOWED_INSTALL_REPAIR) && this.enableCheckbox.IsChecked == ((int)MainController.Instance.Core.Internet.Access.UploadLevelAllowed >= 2));
      }
    }

    /// <summary>
    /// Connection status read in the constructor; ConnectDisconnectButton_Click branches on it, and
    /// a successful disconnect changes it to NOT_CONNECTED.
    /// </summary>
    private TbrConnectionStatus _dialogType;

    /// <summary>
    /// Seeded from the download level in the constructor and updated by the checkbox handlers; both
    /// enability helpers use it to gate the action button.
    /// </summary>
    private bool _allowInternet;

    private readonly TbrHelper _tbr;

    /// <summary>
    /// Displays the RemoteDialog. On initialization, the dialog gets the toolbox remote connection status. If it is connected,
    /// a "disconnect" button should appear instead of the "connect" button.
    /// </summary>
    public IncRemoteDialog() {
      this.InitializeComponent();
      this.Owner = Application.Current.MainWindow;
      this.OKButton.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new SubpageSimple("OKButton", (PelviMex.Actions.SubpageUpdates)4, "")), this.OKButton);
      this.CloseButton.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new SubpageSimple("CloseButton", (PelviMex.Actions.SubpageUpdates)4, "")), this.CloseButton);
      this.Title = MeldanixLocalization.GetString("ui.toolboxremote.title");
      this._tbr = TbrHelper.Instance;

      // The link's tag holds a launch-web-page action for the remote service URI, which
      // VisitOnlineLink_Click runs through the tag.
      this.VisitOnlineLink.Tag = ElementTagHelper.CreateFromElement(
        new ElementTagWithAction(MainController.Instance.ViewController.ActionFactory.CreateLaunchWebPage(TbrHelper.Instance.URI)), this.VisitOnlineLink);
      this.VisitOnlineLink.Inlines.Clear();
      this.VisitOnlineLink.Inlines.Add(MeldanixLocalization.GetString("ui.toolboxremote.visit"));

      this.enableCheckboxText.Text = MeldanixLocalization.GetString("homepage.welcome.allow.internet");
      // The chained assignment seeds _allowInternet and the checkbox with the same value.
      this.enableCheckbox.IsChecked = (this._allowInternet = MainController.Instance.Core.Internet.Access.DownloadLevelAllowed == InternetAccessDownloadLevel.ALLOWED_INSTALL_REPAIR);
      this.enableCheckbox.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new SubpageSimple("EnableCheckBox", (PelviMex.Actions.SubpageUpdates)4, "")), this.enableCheckbox);

      // Defaults to INCORRECT_RESPONSE, which would fall into the final else branch.
      TbrConnectionStatus status = TbrConnectionStatus.INCORRECT_RESPONSE;
      // Wait blocks the UI thread until the status arrives; running the await inside Task.Run
      // keeps its continuation off the blocked UI thread. A fault in GetConnectionStatus surfaces
      // here as an AggregateException from Wait.
      Task.Run(async () => {
        status = await this._tbr.GetConnectionStatus();
        this._dialogType = status;
      }).Wait();
      if (status == TbrConnectionStatus.CONNECTED) {
        this.Height = 250;
        this.Description.Text = MeldanixLocalization.GetString("ui.toolboxremote.disconnect.message");
        this.Note.Visibility = Visibility.Hidden;
        this.Continue.Visibility = Visibility.Hidden;

        this.enableCheckbox.Visibility = Visibility.Hidden;
        this.ConnectDisconnectButton.Content = MeldanixLocalization.GetString("ui.toolboxremote.disconnect.disconnectButton");
        // A non-blank placeholder, so the focus step at the end of the constructor is skipped; the
        // length check in SetConnectDisconnectButtonEnability also measures this text.
        this.DeviceTokenTextBox.Text = "NOTUSED";
        // The checkbox is hidden here, so the button can be enabled only if downloads were already
        // allowed when the dialog opened.
        this.SetConnectDisconnectButtonEnability();
      } else if (status == TbrConnectionStatus.NOT_CONNECTED) {
        this.Height = 300;
        this.DeviceTokenTextBox.Visibility = Visibility.Visible;
        this.DeviceTokenTextBox.SetValue(TextBoxBorderChanger.TextBoxStatusProperty, TextBoxStatusEnum.Normal);
        // Prefills a previously stored token when there is one; otherwise the box stays empty and
        // receives focus at the end of the constructor.
        if (!string.IsNullOrWhiteSpace(this._tbr.Token)) {
          this.DeviceTokenTextBox.Text = this._tbr.Token;
        }
        this.Description.Text = MeldanixLocalization.GetString("ui.toolboxremote.connect.description");
        this.Note.Visibility = Visibility.Hidden;
        this.Continue.Visibility = Visibility.Hidden;

        this.enableCheckbox.Visibility = Visibility.Hidden;
        this.ConnectDisconnectButton.Content = MeldanixLocalization.GetString("ui.toolboxremote.connect.connectButton");
        this.SetConnectDisconnectButtonEnability();
      } else if (status == TbrConnectionStatus.INCORRECT_INTERNET) {
        this.Height = 250;
        this.DeviceTokenTextBox.Visibility = Visibility.Hidden;
        this.DeviceTokenTextBox.SetValue(TextBoxBorderChanger.TextBoxStatusProperty, TextBoxStatusEnum.Normal);
        this.Description.Visibility = Visibility.Hidden;
        this.Note.Inlines.Add(MeldanixLocalization.GetString("ui.toolboxremote.connect.note"));
        this.Continue.Visibility = Visibility.Visible;
        this.Continue.Text = MeldanixLocalization.GetString("ui.toolboxremote.connect.continue");

        this.ConnectDisconnectButton.Content = MeldanixLocalization.GetString("TestResultsPage.save");
        // Clearing the inlines leaves the link with no visible text in this state.
        this.VisitOnlineLink.Inlines.Clear();
        this.SetSaveButtonEnability();
      } else {
        this.Height = 250;
        this.Description.Visibility = Visibility.Visible;
        this.Description.Text = MeldanixLocalization.GetString("ui.toolboxremote.error.unknown");
        this.Description.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF0000"));
        this.enableCheckbox.Visibility = Visibility.Hidden;
        this.Continue.Visibility = Visibility.Hidden;
        this.ConnectDisconnectButton.Visibility = Visibility.Hidden;
        this.DeviceTokenTextBox.Visibility = Visibility.Hidden;
        this.Note.Visibility = Visibility.Hidden;
        this.Result.Visibility = Visibility.Hidden;
        this.SetConnectDisconnectButtonEnability();
      }
      this.OKButton.Content = MeldanixLocalization.GetString("close");
      // Recomputes the window region from WindowBorder on every layout pass, so the shape follows
      // size changes such as the Height values set above.
      this.LayoutUpdated += (a, b) => WindowHelper.UpdateWindowRegion(this, this.WindowBorder);
      this.Name = "RemoteDialog";
      this.Tag = ElementTagHelper.CreateFromElement(this, UIElementSignificance.AppRoot);
      if (Core.Instance.Localization.IsRtlLanguage) {
        this.FlowDirection = FlowDirection.RightToLeft;
      }
      if (string.IsNullOrWhiteSpace(this.DeviceTokenTextBox.Text)) {
        this.DeviceTokenTextBox.Focus();
      }
    }

    /// <summary>
    /// Used in the internet-settings state, where only the checkbox decides whether the button is
    /// enabled.
    /// </summary>
    private void SetSaveButtonEnability() {
      this.ConnectDisconnectButton.IsEnabled = this._allowInternet;
    }

    /// <summary>
    /// Resets the token box border and clears Result before checking, so each edit of the token
    /// clears a previous error. Example: with a configured length of 10, a trimmed token of 9
    /// characters disables the button; 10 or more enables it only if _allowInternet is true.
    /// </summary>
    private void SetConnectDisconnectButtonEnability() {
      this.DeviceTokenTextBox.SetValue(TextBoxBorderChanger.TextBoxStatusProperty, TextBoxStatusEnum.Normal);
      this.Result.Text = "";
      int length = AppSetting.TOOLBOXREMOTE_DEVICETOKEN_LENGTH.IntValue;
      if (this.DeviceTokenTextBox.Text.Trim().Length < length) {
        this.ConnectDisconnectButton.IsEnabled = false;
        return;
      }
      this.ConnectDisconnectButton.IsEnabled = this._allowInternet;
    }

    private void DeviceTokenChanged(object sender, TextChangedEventArgs args) {
      this.SetConnectDisconnectButtonEnability();
    }

    /// <summary>
    /// The checkbox handlers update the field first, because SetSaveButtonEnability reads it.
    /// </summary>
    private void AllowInternet_Checked(object sender, RoutedEventArgs e) {
      this._allowInternet = true;
      this.SetSaveButtonEnability();
    }

    private void AllowInternet_Unchecked(object sender, RoutedEventArgs e) {
      this._allowInternet = false;
      this.SetSaveButtonEnability();
    }

    /// <summary>
    /// How to handle when the "connect" button is clicked. The button will attempt to connect or to disconnect the machine depending on the whether the machine is actually connected.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private async void ConnectDisconnectButton_Click(object sender, RoutedEventArgs e) {
      try {
        // Red is preset so every error message shows in red; the success paths switch to green.
        this.Result.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF0000"));
        // Save mode applies the download and upload opt-ins only when the checkbox is checked and
        // differs from the current settings, then locks the controls. _dialogType is not changed,
        // so the dialog stays in this mode.
        if (this._dialogType == TbrConnectionStatus.INCORRECT_INTERNET) {
          if (this.Saveable && this._allowInternet) {
            MainController.Instance.Core.Internet.Access.SetOptInToDownloads(InternetAccessDownloadLevel.ALLOWED_INSTALL_REPAIR, AccessChangeSource.UNKNOWN);
            MainController.Instance.Core.Internet.Access.SetOptInToUploads(InternetAccessUploadLevel.ALLOWED_TEST_RESULTS, AccessChangeSource.UNKNOWN);
            this.ConnectDisconnectButton.IsEnabled = false;
            this.enableCheckbox.IsEnabled = false;
            // When the settings pane exists, its own internet checkbox is checked so it reflects
            // the new opt-in.
            if (views.pages.settings.IncApplicationSettingsPage.IncInternetAccessSettingPane != null) {
              views.pages.settings.IncApplicationSettingsPage.IncInternetAccessSettingPane.Check_AllowInternetCheckBox(sender, e);
            }
          }
        } else if (this._dialogType == TbrConnectionStatus.CONNECTED) {
          HttpResponseMessage response = await this._tbr.Disconnect();
          if (response.IsSuccessStatusCode) {
            this.Height = 300;
            this.DeviceTokenTextBox.Visibility = Visibility.Visible;
            this.DeviceTokenTextBox.SetValue(TextBoxBorderChanger.TextBoxStatusProperty, TextBoxStatusEnum.Normal);
            this.DeviceTokenTextBox.Text = "";
            this.Description.Text = MeldanixLocalization.GetString("ui.toolboxremote.connect.description");
            this.Note.Visibility = Visibility.Hidden;
            this.Continue.Visibility = Visibility.Hidden;

            this.enableCheckbox.Visibility = Visibility.Hidden;
            this.ConnectDisconnectButton.Content = MeldanixLocalization.GetString("ui.toolboxremote.connect.connectButton");
            // Called before Result is set, because it clears Result.Text.
            this.SetConnectDisconnectButtonEnability();
            this.Result.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#00BF00"));
            this.Result.Text = MeldanixLocalization.GetString("ui.toolboxremote.disconnect.success");
            // The next click now takes the connect branch.
            this._dialogType = TbrConnectionStatus.NOT_CONNECTED;
          } else {
            this.Result.Text = MeldanixLocalization.GetString("ui.toolboxremote.error.unknown");
          }
        } else {
          // Also reached for NOT_CONNECTED; the token is sent as typed, while the enability check
          // measured its trimmed length.
          HttpResponseMessage response = await this._tbr.Connect(this.DeviceTokenTextBox.Text);
          if (response.IsSuccessStatusCode) {
            this.DeviceTokenTextBox.SetValue(TextBoxBorderChanger.TextBoxStatusProperty, TextBoxStatusEnum.Valid);
            this.Result.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#00BF00"));
            this.Result.Text = MeldanixLocalization.GetString("ui.toolboxremote.connect.success");
            // Locking the button, token box and checkbox after success prevents a second connect
            // attempt from this dialog.
            this.ConnectDisconnectButton.IsEnabled = false;
            this.DeviceTokenTextBox.IsEnabled = false;
            this.enableCheckbox.IsEnabled = false;
            return;
          } else if (!response.IsSuccessStatusCode && response.StatusCode == System.Net.HttpStatusCode.NotFound) {
            this.DeviceTokenTextBox.SetValue(TextBoxBorderChanger.TextBoxStatusProperty, TextBoxStatusEnum.NotValid);
            this.Result.Text = MeldanixLocalization.GetString("ui.toolboxremote.error.invalidtoken");
          }
        }
      } catch (NoInternetException) {
        this.Result.Text = MeldanixLocalization.GetString("ui.toolboxremote.error.nointernet");
      } catch (BadSystemIdException) {
        this.Result.Text = MeldanixLocalization.GetString("ui.toolboxremote.error.wrongsystemid");
      } catch (BadTbrURLException) {
        LOG.Warn("Toolbox cannot retrieve the tbr url");
        this.Result.Text = MeldanixLocalization.GetString("ui.toolboxremote.error.unknown");
      } catch (System.TimeoutException) {
        LOG.Warn("Sending request to the tbr endpoint has timed out");
        this.Result.Text = MeldanixLocalization.GetString("ui.toolboxremote.error.unknown");
      } catch (HttpRequestException) {
        LOG.Warn("A network problem occurred while sending a request to the tbr endpoint");
        this.Result.Text = MeldanixLocalization.GetString("ui.toolboxremote.error.unknown");
      } catch (System.Exception ex) {
        LOG.Error("Error sending request to tbr", ex);
        this.Result.Text = MeldanixLocalization.GetString("ui.toolboxremote.error.unknown");
      }
    }

    /// <summary>
    /// Runs the action stored in the sender's tag, then closes the window.
    /// </summary>
    private void Button_Click(object sender, RoutedEventArgs e) {
      ElementTagHelper.ExecuteActionOfTaggedElement(sender);
      this.Close();
    }

    private void VisitOnlineLink_Click(object sender, RoutedEventArgs e) {
      ElementTagHelper.ExecuteActionOfTaggedElement(sender);
    }
  }
}
