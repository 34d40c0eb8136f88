/*
 * Implements a dismissable preview container made of a content button plus one "view details"
 * preview action. The constructor resolves process and context identities from the add-on, names
 * the button after the context, builds the action and tag through SetItemTag and hooks click
 * tracking. A template with a trackable name renames the button and raises OnNameChanged. That
 * event reruns SetItemTag, so the action list and button tag follow the new name. SetView,
 * SetTrackableName and SetItemTag requeue themselves on the UI thread when called from another
 * thread. Content reaches the button through SetContent, which is handed to ViewContainerHelper.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Linq;
using PelviMex.GAPI;
using wpfview.controllers.actions.utility;
using PelviMex;
using PelviMex.Actions;
using PelviMex.AddOn;
using PelviMex.CustomControls;
using PelviMex.Utilities.Tracking;
using PelviMex.Utilities.Ui;
using PelviMex.View;
using PelviMex.Utilities.Ui.Presentation.Helpers;

namespace wpfview.views.CustomControls.ViewContainers
{
  /// <summary>
  /// Interaction logic for RenbelixPreviewContainer.xaml
  /// </summary>
  public partial class RenbelixPreviewContainer : IViewContainer, IPreviewContainer
  {
    /// <summary>
    /// Its Name gives the initial button name and is passed to the details action built in
    /// SetItemTag.
    /// </summary>
    private IContextUniqueIdentification contextID;
    private readonly IProcessUniqueIdentification processID;
    /// <summary>
    /// Starts with an empty handler so it can be raised without a null check.
    /// </summary>
    public event ExecuteOperationDelegate OnNameChanged = () => { };

    /// <summary>
    /// Cleared before each add in SetItemTag, so it never holds more than the latest details
    /// action.
    /// </summary>
    private readonly List<IPreviewAction> actions = new List<IPreviewAction>();
    public RenbelixPreviewContainer( ITypeProvider addon )
    {
      InitializeComponent(); 

      Name = "RenbelixPreviewContainer";
      Tag = ElementTagHelper.CreateFromElement( this, UIElementSignificance.Content );

      // Fixed at true; the setter is private and nothing else in this class changes it.
      HasTimeOut = true;

      processID = addon.ProvideType<IProcessUniqueIdentification>();
      contextID = addon.ProvideType<IContextUniqueIdentification>();
      // Passed through NameUtility before use; SetTrackableName may replace it later.
      ContentButton.Name = NameUtility.GetValidName( contextID.Name );

      SetItemTag();
      // Clicks are tracked in addition to whatever the tagged action does.
      ContentButton.Click += TrackButtonClick;
      // Hooked after the first SetItemTag run, so only later renames trigger a rebuild.
      OnNameChanged += SetItemTag;
    }

    #region IViewContainer Members

    public void SetActionItem( IActionItem actionItem )
    {
      // An action item is treated as any view: only its label, if it has one, becomes the title.
      SetView( actionItem );
    }

    public bool HasTimeOut
    {
      get;
      private set;
    }

    public Action<IViewTemplateData> SetTemplate( IViewTemplateData templateData )
    {
      // A template without a trackable name keeps the context-derived button name.
      if( !string.IsNullOrEmpty( templateData.TrackableName ) )
        SetTrackableName( templateData );

      // SetContent is given to the helper, and the callback it returns goes back to the caller
      // unchanged.
      return new ViewContainerHelper( SetContent ).SetTemplate( templateData );
    }

    public void SetView( IView view )
    {
      // Off the UI thread the call is queued and returns at once, so the title is set later.
      if (Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread)
      {
        Core.Instance.UISynchronization.QueueTask( () => SetView( view ) );
        return;
      }

      // Views that are not ILabeled leave Title unchanged.
      if (view is ILabeled)
        Title = ( view as ILabeled ).Label;
    }

    public IViewContainerType ViewContainerType
    {
      get {
        return RenbelixPreviewContainerType.Instance;
      }
    }

    private void SetContent( UIElement content )
    {
      ContentButton.Content = content;
    }

    public string Title
    {
      get;
      private set;
    }

    public IEnumerable<IPreviewAction> Actions
    {
      get { return actions; }
    }

    public bool IsDismissable
    {
      get
      {        
        return true;
      }
    }

    #endregion

    private void SetTrackableName( IViewTemplateData templateData )
    {
      // Follows the same UI-thread rule as SetView because it renames a UI element.
      if (Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread)
      {
        Core.Instance.UISynchronization.QueueTask( () => SetTrackableName( templateData ) );
        return;
      }

      ContentButton.Name = NameUtility.GetValidName( templateData.TrackableName );
      // Reruns SetItemTag, rebuilding the tag and preview action against the renamed button.
      OnNameChanged();
    }

    /// <summary>
    /// Creates the search/details link on the top right corner of the preview container
    /// </summary>
    private void SetItemTag()
    {
      if( Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread )
      {
          Core.Instance.UISynchronization.QueueTask( SetItemTag );
          return;
      }

      // The target page and link panel are given by identifier strings; the title, context name
      // and process ID go along as the remaining arguments.
      IAction action =
          Core.Instance.ActionFactory.CreateShowSubPageWithLinkPanel(
          new StringToIProcessUniqueIdentification( "PelviMex.AddOns.Renbelix.Pages.Notifications.NotificationsPageAddOn" ),
          new StringToIProcessUniqueIdentification( "PelviMex.AddOns.Renbelix.LinkPanels.NotificationsSubLinkPanelAddOn" ),
          "Notifications", contextID.Name, processID );
      // The same tag instance is stored on the button and inside the preview action.
      ElementTagHelper tag = ElementTagHelper.CreateFromElement( new ElementTagWithAction( action ), ContentButton );
                
      IPreviewAction previewActionDetail = new PreviewAction( action, tag, Core.Instance.Localization.GetString("renbelix.toast.viewdetails") );
      // Clearing first makes each rerun replace the single action instead of appending.
      actions.Clear();
      actions.Add( previewActionDetail );
      ContentButton.Tag = tag;
    }

    /// <summary>
    /// Variant-specific method for transferring non-IAction clicked methods to button
    /// </summary>
    /// <param name="viewClickedAction"></param>
    public void SetViewClickDelegate( RoutedEventHandler viewClickedAction )
    {
      // Each call adds another handler; delegates attached earlier stay attached.
      ContentButton.Click += viewClickedAction;
      ViewTrack viewTrack = new ViewTrack( this );
      UiTrack uiTrack = new UiTrack( ContentButton.Name );
      XElement viewXml = viewTrack.ToXml( "view" );
      // The ui record naming the button is nested inside the last child of the view record.
      viewXml.GetLastChildElement().Add( uiTrack.ToXml( "ui" ) );
      Core.Instance.DataRedistributor.SubmitData( new RawTrackingData( viewXml.ToString() ) );
    }

    private static void TrackButtonClick( object sender, RoutedEventArgs routedEventArgs )
    {
      // Senders that are not DependencyObjects cannot be tracked and are ignored.
      DependencyObject dependencyObject = sender as DependencyObject;
      if( dependencyObject == null )
        return;
      ClickTrack clickTrack = new ClickTrack( dependencyObject );
      Core.Instance.DataRedistributor.SubmitData( new RawTrackingData( clickTrack.ToXml( "click" ).ToString() ) );
    }
  }

  public class RenbelixPreviewContainerType : IViewContainerType, ITypeIsIdentity
  {
    public static readonly IViewContainerType Instance = new RenbelixPreviewContainerType();
  }
}
