/*
 * Gives the control a fresh application-refresh view model as its data context, and on each button
 * click submits a click-tracking XML record built from this control to the core data
 * redistributor.
 */
using System.Windows;
using System.Windows.Controls;
using PelviMex;
using PelviMex.AddOn;
using PelviMex.Utilities.Ui;
using PelviMex.View;
using PelviMex.Utilities.Controllers;

namespace wpfview.views.CustomControls
{
  /// <summary>
  /// Interaction logic for RefreshButtonSpinner.xaml
  /// </summary>
  public partial class RefreshButtonSpinner : UserControl
  {
    public RefreshButtonSpinner()
    {
      InitializeComponent();
      // Set after InitializeComponent, so every control instance owns its own view model.
      DataContext = new ApplicationRefreshViewModel();
    }

    private void Button_OnClick( object sender, RoutedEventArgs e )
    {
        // The record is built from this control, serialized under a "click" element and sent as a
        // raw string.
        Core.Instance.DataRedistributor.SubmitData( new RawTrackingData( new PelviMex.Utilities.Tracking.ClickTrack( this ).ToXml( "click" ).ToString() ) );
    }
  }
}
