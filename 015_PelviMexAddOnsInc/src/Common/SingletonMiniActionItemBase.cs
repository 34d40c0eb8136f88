/*
 * Base for action items shown as sub-items in attention or info containers. Both constructors run
 * Construct, which registers for updates, validates content, computes status and marks the content
 * empty until an info template adds elements. SetTemplateData picks a template from the container
 * type and hands the content to subclass methods, and the AddAttentionLine overloads build an
 * image, colored text, links and an optional ignore link. Ignore state is kept in the add-on data
 * under the current Reason key. UpdateStatus reports Ignored while that key is set. OnAfterLoaded
 * attaches this item as a child of its Target add-on.
 */
using System.Collections.Generic;
using System.Linq;
using PelviMex.AddOn;
using PelviMex.AddOn.Text;
using PelviMex.Utilities;
using PelviMex.Utilities.AddOn.Navigation;
using PelviMex.AddOns.Inc.Common.UIElements;
using PelviMex.Utilities.AddOn;
using PelviMex.Utilities.AddOn.Text;
using PelviMex.View;
using Image=PelviMex.Utilities.AddOn.Image;

namespace PelviMex.AddOns.Inc.Common
{
    public abstract class SingletonMiniActionItemBase : SingletonActionItemBaseWithTemplate2, ITarget,
                                                        ISummaryProvider
    {
        protected SingletonMiniActionItemBase()
        {
            Construct();
        }

        protected SingletonMiniActionItemBase(IActionItemHandler handler)
            : base(handler)
        {
            Construct();
        }

        private void Construct()
        {
            // Registered before the first validation so that every later update runs validation
            // and content notification again.
            RegisterForUpdates(OnUpdates);
            ValidateContent();
            GetAndUpdateStatus();
            // Set after the status is computed. Only the info-container branch of SetTemplateData
            // clears it, and only once that template has elements.
            IsContentEmpty = true;  // don't show this category unless there is content to show.
        }

        protected override void OnUpdates()
        {
            // Validation runs before OnContentChanged so handlers see the current IsContentReady.
            ValidateContent();
            OnContentChanged();
            base.OnUpdates();
        }

        protected virtual void ValidateContent()
        {
            // By default content is ready at once; a subclass that needs data first can override
            // this and set it to false.
            IsContentReady = true;
        }

        protected override KeyValuePair<ActionItemStatus, string> GetProposedStatus()
        {
            // The default key "None" becomes Reason in UpdateStatus, so by default ignore state is
            // stored under "None.IgnoredState".
            return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Unknown, "None");
        }

        /// <summary>
        /// The status, or Pass when the setting "addons.force.pass" is true (the items are not to warn on this machine).
        /// </summary>
        protected ActionItemStatus GetStatusIfNotForcePass(ActionItemStatus status)
        {
            return PelviMex.Utilities.Configuration.GetSettingAsBoolean("addons.force.pass") ? ActionItemStatus.Pass : status;
        }

        public string MiniSummary
        {
            get
            {
                // Gives an empty summary while content is not ready, or while the item is ignored
                // unless a subclass opts in.
                if (IsContentReady == false)
                {
                    return string.Empty;
                }
                if (IsIgnored && !ShouldShowMiniSummaryEvenWhenIgnored)
                {
                    return string.Empty;
                }

                return GetMiniSummary();
            }
        }

        /// <summary>
        ///   Should the category mini-summary be displayed on this category even if the category is ignored? 
        /// </summary>
        protected virtual bool ShouldShowMiniSummaryEvenWhenIgnored
        {
            get { return false; }
        }

        protected override void SetTemplateData(string viewContainerType, ActionItemStatus proposedStatus,
                                                ViewTemplateData templateData)
        {
            if (IsAttentionSubItemContainer(viewContainerType))
            {
                // The attention template type is set whether or not content is ready; only the
                // data filled in differs.
                templateData.TemplateType = typeof( Templates.AttentionSubItemTemplate);
                if (IsContentReady)
                {
                    SetTemplateDataForAttention(proposedStatus, templateData);

                }
                else
                {
                    SetTemplateDataForNotReady(proposedStatus, templateData);
                }


            }
            else if (IsInfoSubItemItemContainer(viewContainerType))
            {
                templateData.TemplateType = typeof( Templates.InfoSubItemTemplate );
                if (IsContentReady)
                {

                    SetTemplateDataForInformation(proposedStatus, templateData);
                }
                else
                {
                    SetTemplateDataForNotReady(proposedStatus, templateData);
                }
                // Only the info container can clear IsContentEmpty, and nothing here sets it back
                // to true.
                if (templateData.Elements.Any())
                {
                    IsContentEmpty = false;
                }

            }

        }

        protected abstract void SetTemplateDataForAttention(ActionItemStatus proposedStatus, ViewTemplateData templateData);


        protected virtual Image GetAttentionImageFromStatus(ActionItemStatus proposedStatus)
        {
            // Statuses other than the four checked leave the path null; Pass or Unknown, for
            // example, give an Image whose Path is null.
            string imagename = null;
            if (proposedStatus == ActionItemStatus.Critical)
            {
                imagename = "inc\\addon_critical";
            }

            if (proposedStatus == ActionItemStatus.Warning)
            {
                imagename = "inc\\addon_warning";
            }

            if (proposedStatus == ActionItemStatus.Good)
            {
                imagename = "inc\\addon_good";
            }

            if (proposedStatus == ActionItemStatus.Ignored)
            {
                imagename = "img24_24\\disabled";
            }

            return new Image { Path = imagename };
        }


        protected abstract void SetTemplateDataForInformation(ActionItemStatus propopsedStatus,
                                                              ViewTemplateData templateData);

      
        protected virtual void SetTemplateDataForNotReady(ActionItemStatus proposedStatus, ViewTemplateData templateData)
        {
        }


        protected virtual string GetMiniSummary()
        {
            return "";
        }

        /// <summary>
        /// Both container checks need an exact, case-sensitive match on the full type string.
        /// </summary>
        private static bool IsInfoSubItemItemContainer(string viewContainerType)
        {
            return viewContainerType == "PelviMex.AddOns.Inc.Pages.CategoryAddOn.InfoSubItemContainerType";
        }

        private static bool IsAttentionSubItemContainer(string viewContainerType)
        {
            return viewContainerType == "PelviMex.AddOns.Inc.Pages.CategoryAddOn.AttentionSubItemContainerType";
        }

        protected override bool IsValidViewContainer(string viewContainerType)
        {
            return IsAttentionSubItemContainer(viewContainerType) || IsInfoSubItemItemContainer(viewContainerType);
        }

        public override bool IsIgnored
        {
            // Ignore state is read from the data store using the current Reason as the key.
            get { return ShouldIgnoreStatusKey(Reason); }
            set
            {
                // The old value is read before the write, so an unchanged value is still written
                // but raises no event and causes no redraw.
                bool oldIgnore = IsIgnored;
                SetIgnoreStatusKey(Reason, value);
                if (value == oldIgnore)
                {
                    return;
                }

                TriggerIgnoreChanged();
                UpdateTemplateAndCallRedrawDelegates();
            }
        }

        protected string DatastoreIdForIgnoreKeyStatus(string key)
        {
            // For example, key "None" becomes "None.IgnoredState".
            return key + ".IgnoredState";
        }

        protected virtual bool ShouldIgnoreStatusKey(string key)
        {
            string dsId = DatastoreIdForIgnoreKeyStatus(key);
            string value = AddOnData.GetValue(dsId);
            // A missing or empty value means not ignored. Text that bool.TryParse cannot read
            // leaves ret false.
            if (string.IsNullOrEmpty(value))
            {
                return false;
            }

            bool ret;
            bool.TryParse(value, out ret);
            return ret;
        }

        private void SetIgnoreStatusKey(string key, bool value)
        {
            string dsId = DatastoreIdForIgnoreKeyStatus(key);
            // bool.ToString writes "True" or "False", which bool.TryParse reads back.
            AddOnData.WriteValue(dsId, value.ToString());
        }

        protected override void UpdateStatus(ActionItemStatus proposedStatus, string key)
        {
            // Reason is set to the new key, so IsIgnored afterwards reads the same key that
            // decided Status.
            bool reallyIgnored = ShouldIgnoreStatusKey(key);
            Reason = key;
            if (reallyIgnored)
            {
                Status = ActionItemStatus.Ignored;
            }
            else
            {
                Status = proposedStatus;
            }
        }

        #region ITarget Members

        /// <summary>
        /// Gets or sets the Add On Id of the AddOn to target.
        /// </summary>
        public IProcessUniqueIdentification Target { get; protected set; }
        
        public override void OnAfterLoaded()
        {
            // Without a target, no parent link is made, but the content-changed handler is still
            // attached.
            if (Target != null)
            {
                Core.Instance.AddOnLoader.ExecuteOrSubscribeToAddition(Target, target =>
                                                          {
                                                              IParent<ITypeProvider> parentProvider =
                                                                  target.ProvideType<IParent<ITypeProvider>>();
                                                              // This item's loaded add-on becomes a child only
                                                              // when the target add-on provides
                                                              // IParent<ITypeProvider>.
                                                              if (parentProvider != null)
                                                              {
                                                                  parentProvider
                                                                      .AddChild(Core.Instance.AddOnLoader.GetLoadedAddOnById(MissingInterfaceHandler2.Get<IProcessUniqueIdentification>(this)));
                                                              }
                                                          });
            }
 
            // After loading, every content change rebuilds the template and calls the redraw
            // delegates.
            ContentChanged += SingletonMiniActionItemBase_ContentChanged;
        }

        private void SingletonMiniActionItemBase_ContentChanged()
        {
            UpdateTemplateAndCallRedrawDelegates();
        }

        #endregion

        protected static int Compare(bool? a, bool? b)
        {
            // Orders true before false and any value before null. For example, a=true and b=false
            // give -1 - 0 = -1, a=false and b=true give 0 - (-1) = 1, and a=true with b=null gives
            // -1.
            if (a == null && b == null)
            {
                return 0;
            }
            else if (b == null)
            {
                return -1;
            }
            else if (a == null)
            {
                return 1;
            }
            else
            {
                return (a.Value ? -1 : 0) - (b.Value ? -1 : 0);
            }
        }

        protected Link GetIgnoreLink()
        {
            // The link is built against the item's status at this moment, so it offers either
            // ignore or re-enable.
            return new IgnoreAttentionLink(MissingInterfaceHandler2.Get<IContextUniqueIdentification>(this));
        }

        public void AddAttentionLine( ViewTemplateData templateData, ActionItemStatus proposedStatus, string text )
        {
            AddAttentionLine( templateData, proposedStatus, text, true );
        }

        public void AddAttentionLine( ViewTemplateData templateData, ActionItemStatus proposedStatus, string text, bool includeIgnoreLink )
        {

            // Adds the status image first, then the colored text, then a null element and the
            // ignore link when requested.
            templateData.AddElement( GetAttentionImageFromStatus( proposedStatus ) );

            FontStyle style = FontStyle.Bold;
            SimpleParagraph paragraph;

            // Warning text is orange, critical text is red, and every other status, including
            // Ignored, is green; all of them are bold and large.
            if ( proposedStatus == ActionItemStatus.Warning )
            {
                paragraph = new SimpleParagraph( text, style, new Color( 199, 119, 0 ), FontSize.Large );
            }
            else if ( proposedStatus == ActionItemStatus.Critical )
            {
                paragraph = new SimpleParagraph( text, style, new Color( 204, 31, 31 ), FontSize.Large );
            }
            else
            {
                paragraph = new SimpleParagraph( text, style, new Color( 0, 140, 0 ), FontSize.Large );
            }

            templateData.AddElement( paragraph );

            if ( ! includeIgnoreLink )
            {
                return;
            }

            templateData.AddElement( null );
            templateData.AddElement( GetIgnoreLink() );
        }


        public void AddAttentionLine( ViewTemplateData templateData, ActionItemStatus proposedStatus, string text, string linkText, PelviMex.Actions.IAction linkAction, string trackingName )
        {
            // The link text and action are wrapped in a Link with the tracking name, and the
            // ignore link is always included.
            AddAttentionLine( templateData, proposedStatus, text, new Link( trackingName) { Action = linkAction, Label = linkText }, true );
        }

        public void AddAttentionLine( ViewTemplateData templateData, ActionItemStatus proposedStatus, string text, Link link, bool includeIgnoreLink )
        {
            FontStyle style = FontStyle.Bold;
            SimpleParagraph paragraph;

            if ( proposedStatus == ActionItemStatus.Warning )
            {
                paragraph = new SimpleParagraph( text, style, new Color( 199, 119, 0 ), FontSize.Large );
            }
            else if ( proposedStatus == ActionItemStatus.Critical )
            {
                paragraph = new SimpleParagraph( text, style, new Color( 204, 31, 31 ), FontSize.Large );
            }
            else
            {
                paragraph = new SimpleParagraph( text, style, new Color( 0, 140, 0 ), FontSize.Large );
            }

            // Uses the same colors as the string overload and then adds the elements through the
            // IUIElement overload.
            AddAttentionLine( templateData, proposedStatus, paragraph, link, includeIgnoreLink );

        }

        public void AddAttentionLine( ViewTemplateData templateData, ActionItemStatus proposedStatus, IUIElement element, Link link, bool includeIgnoreLink )
        {
            // Adds elements in the order image, element, link and then the optional ignore link,
            // with no null element before the ignore link.
            templateData.AddElement( GetAttentionImageFromStatus( proposedStatus ) );
            templateData.AddElement( element );
            templateData.AddElement( link );
            if ( includeIgnoreLink )
            {
                templateData.AddElement( GetIgnoreLink() );
            }
        }


        /// <summary>
        /// A shared zero-length array.
        /// </summary>
        protected static string[] EmptyProperties = new string[0];

        protected string GetEnabledDisabledUnknown( bool? value )
        {
            // A null value gives an empty string, so an unknown state shows no label.
            if ( value == null )
            {
                return string.Empty;
            }

            if ( ! value.Value )
            {
                return GetLocalizedString( "label.disabled" );
            }

            return GetLocalizedString( "label.enabled" );
        }

        protected string GetYesNoUnknown( bool? value )
        {
            if ( value == null )
            {
                return string.Empty;
            }

            if ( ! value.Value )
            {
                return GetLocalizedString( "label.no" );
            }

            return GetLocalizedString( "label.yes" );
        }

        protected bool IsNullOrEmptyOrNaN( string value )
        {
            if ( string.IsNullOrEmpty( value ) )
            {
                return true;
            }
            // The exact text "NaN" is treated as empty, like null or "".
            return  value == "NaN";
        }
    }
}
