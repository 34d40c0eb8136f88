/*
 * Provides the body of a toast notification: a title, a status image, status text and an action
 * button whose action lives in the button's tag. Setters route control updates through
 * ToastWindowBase.ExecuteOnMainThread, while getters read the controls directly; StatusImage also
 * keeps its source string in a field. Clicks either run the tagged action and raise ActionClicked,
 * or raise Closed.
 */
namespace wpfview.views.windows.dialogs {
  using System.Windows;
  using System.Windows.Controls;

  using meldanix.controllers;
  using meldanix.models.properties;

  using PelviMex;
  using PelviMex.Actions;
  using PelviMex.Utilities.Ui.Presentation;
  using PelviMex.View;

  using wpfview.models.properties;

  /// <summary>
  /// Interaction logic for IncToastBody.xaml.
  /// </summary>
  public partial class IncToastBody : UserControl, IToastBody {
    #region Private Members
      /// <summary>
      /// Last value given to StatusImage, returned by its getter instead of reading back from the
      /// image control.
      /// </summary>
      private string statusImageSrc;
    #endregion

    #region Constructors
      /// <summary>
      /// Initializes a new instance of the <see cref="IncToastBody"/> class.
      /// </summary>
      public IncToastBody() {
        this.InitializeComponent();

        // One customer configuration replaces the control's resources with a different theme
        // dictionary.
        if (MainController.Instance.Core.Configuration.Customer == "veldarex") {
          this.Resources = new ResourceDictionary() { Source = new System.Uri("/wpfview;component/views/CustomControls/Themes/NeonInception.xaml", System.UriKind.Relative) };
        }

        this.Title.Text = MeldanixLocalization.GetString("title");
      }
    #endregion

    #region Public Methods
      /// <summary>
      /// Raised when the button is clicked.
      /// </summary>
      public event ExecuteOperationDelegate ActionClicked;

      public event ExecuteOperationDelegate Closed;

      public void UpdateBrushes() {
      }
    #endregion

    #region Private Methods
      private void CloseButton_Click(object sender, RoutedEventArgs e) {
        if (this.Closed != null) {
          this.Closed();
        }
      }

      private void OnActionClicked(object sender, RoutedEventArgs e) {
        // The tagged action runs before subscribers are notified.
        ElementTagHelper.ExecuteActionOfTaggedElement(sender);
        if (this.ActionClicked != null) {
          this.ActionClicked();
        }
      }
    #endregion

    #region Public Properties
      public string StatusImage {
        get { return this.statusImageSrc; }
        set {
          this.statusImageSrc = value;

          // The lambda reads the field when it runs on the main thread, so it uses the latest
          // value set.
          ToastWindowBase.ExecuteOnMainThread(() => { this.statusImage.Source = ImageManager.GetImage(this.statusImageSrc); });
        }
      }

      public string StatusTitle {
        get { return this.statusTitle.Text; }
        set { ToastWindowBase.ExecuteOnMainThread(() => { this.statusTitle.Text = value; }); }
      }

      public string StatusDescription {
        get { return this.statusDescription.Text; }
        set { ToastWindowBase.ExecuteOnMainThread(() => { this.statusDescription.Text = value; }); }
      }

      public string ActionText {
        get { return this.LaunchButton.Content as string; }
        set { ToastWindowBase.ExecuteOnMainThread(() => { this.LaunchButton.Content = value; }); }
      }

      public IAction Action {
        // The action is stored in the button's tag and read back from it.
        get { return ElementTagHelper.IActionFromTaggedElement(this.LaunchButton); }
        set { ToastWindowBase.ExecuteOnMainThread(() => { this.LaunchButton.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(value), this.LaunchButton); }); }
      }

      public Severity ToastSeverity {
        // Always reports Normal; assignments are ignored.
        get { return Severity.Normal; }
        set { }
      }
    #endregion
  }
}
