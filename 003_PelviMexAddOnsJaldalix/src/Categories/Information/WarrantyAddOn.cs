/*
 * Reports the machine's warranty as an action item with a status, a rendered page and an update
 * button. The end date comes from the device property WarrantyEndDate, with a date cached in the
 * registry as fallback. DateTime.MinValue marks an unknown date and is treated as expired.
 * GetProposedStatus and SetTemplateData build on the same private predicates, which re-read the
 * properties on every call. RegisterForUpdates subscribes to changes of the warranty properties
 * under the type's name, and Dispose unregisters that same key.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Microsoft.Win32;
using PelviMex.Actions;
using PelviMex.Internet;
using PelviMex.AddOn;
using PelviMex.AddOns.Jaldalix.Common;
using PelviMex.SystemInformation;
using PelviMex.Utilities;
using PelviMex.Utilities.AddOn;
using PelviMex.Utilities.AddOn.Navigation;
using PelviMex.Utilities.AddOn.Text;
using PelviMex.Utilities.Numeric;
using PelviMex.View;

namespace PelviMex.AddOns.Jaldalix.Categories.Information
{
	[SingletonAttribute]
	[LogicalCategories(typeof(LogicalCategory<AddOns.Categories.InformationCategoryType>))]
	public class WarrantyAddOn : SystemToolsActionItemBase
	{
		public WarrantyAddOn()
		{
			Priority	= 8.006898497822597;
			Label		= GetLocalizedString( "WarrantyStatus.title" );
			OmitFromLayout = false;
		}
		
		[Dependencies(typeof(GUIDisplayed))]
		public override void AddBodyToContainer(IViewContainer viewContainer)
		{
			base.AddBodyToContainer (viewContainer);
		}
		
		/// <summary>
		/// Checks run in order and the first match wins: no current warranty gives Pass with reason
		/// Expired, an unaccepted request status gives Fail, 30 days or fewer gives Fail, and up to
		/// the configured warning days gives Warning. Example: with warning days at 60, 45 days
		/// left passes the first three checks and returns Warning, while 20 days left stops at the
		/// 30-day Fail.
		/// </summary>
		protected override KeyValuePair<ActionItemStatus, string> GetProposedStatus()
		{
			if( !HasCurrentWarranty() )
			{
				return new KeyValuePair<ActionItemStatus, string>( ActionItemStatus.Pass, "Expired" );
			}
			if( !WarrantyCheckSucceededOrFailedInnocently() )
			{
				return new KeyValuePair<ActionItemStatus, string>( ActionItemStatus.Fail, "SucceededOrFailedInnocently" );
			}
			if( FailCondition() )
			{
				return new KeyValuePair<ActionItemStatus, string>( ActionItemStatus.Fail, "LessThan30Days" );
			}
			if( WarningCondition() )
			{
				return new KeyValuePair<ActionItemStatus, string>( ActionItemStatus.Warning, "LessThan60Days" );
			}
			return new KeyValuePair<ActionItemStatus, string>( ActionItemStatus.Pass, "Pass" );
		}
		
		protected override void SetTemplateData(ViewTemplateData templateData)
		{
			templateData.Background = new ImageBackground( "scriptlets\\backgrounds\\WarrantyStatus" );


			// display warranty enddate unknown if it is false.
			if( WarrantyCannotBeDetermined() )
			{
				templateData.AddElement( new SimpleParagraph( Core.Instance.Localization.GetAlternateString("cui", "warranty.status.undetermined") ) );
			}
			else
			{
				templateData.AddElement( new SimpleParagraph( GetLocalizedString( "WarrantyStatus.text.introduction" ) ) );
			}

			// display other possible messages
			if( WarrantyCheckSucceeded() )
			{
				if( HasCurrentWarranty() )
				{
					int days = DaysTillExpiration();
					// Exactly one day left selects the .single variant of the text key.
					string stringName = "WarrantyStatus.text.graph2" + ( days == 1 ? ".single" : "" );
					
					// Inside the fail or warning window the days line is drawn in red.
					if( FailCondition() || WarningCondition() )
					{
						templateData.AddElement( new InlineLinkParagraph( GetLocalizedString( stringName ).Replace("{daysToExpiration}", days.ToString()), CreateCheckWarrantyAction(), "CheckWarranty", new Color( 255, 0, 0 )	) );
					}
					else if(!FailCondition() )
					{
						templateData.AddElement( new InlineLinkParagraph( GetLocalizedString( stringName ).Replace("{daysToExpiration}", days.ToString()), CreateCheckWarrantyAction(), "CheckWarranty") );
					}
				}
				else
				{
					// Formats the long date with the en-US culture whatever the user's culture is;
					// the table row further down uses the current culture.
					CultureInfo cultureUS = new CultureInfo("en-US", false);
					templateData.AddElement( new SimpleParagraph( GetLocalizedString( "WarrantyStatus.text.graph3" ).Replace("{warrantyExpirationDate}", GetWarrantyExpirationDate().ToString("D", cultureUS)) ) );
				}
			}

			// display in the right order the messages about internet access and message
			if( Core.Instance.Internet.Access.DownloadLevelAllowed == InternetAccessDownloadLevel.Denied )
			{
				// With downloads denied, only the link to enable internet access is shown here, in
				// place of the update and warning texts.
				templateData.AddElement( new InlineLinkParagraph( GetLocalizedString( "WarrantyStatus.error.internetdisabled" ), Core.Instance.ActionFactory.CreateShowPrivacyDialog(true), "EnableInternetAccess" ) );
			}
			else if( WarrantyCheckSucceeded() )
			{
				templateData.AddElement( new SimpleParagraph( GetLocalizedString( "WarrantyStatus.text.clickupdate" ) ) );
				templateData.AddElement( new SimpleParagraph( GetLocalizedString( "WarrantyStatus.text.warning" ) ) );
			}
			else
			{
				templateData.AddElement( new SimpleParagraph( GetLocalizedString( "WarrantyStatus.text.warning" ) ) );
			}

			// add the table
			if( WarrantyCheckSucceeded() )
			{
				// The three-row table of status, end date and warranty description appears only
				// when the check succeeded.
				templateData.AddElement( new UIElementTable
				{
					Rows = new SimpleParagraph[][]
					{
						new []
						{
							new SimpleParagraph( GetLocalizedString( "WarrantyStatus.text.tabletitle" ), PelviMex.AddOn.Text.FontStyle.Bold ),
							new SimpleParagraph( GetLocalizedString( HasCurrentWarranty() ? "WarrantyStatus.text.inwarranty" : "WarrantyStatus.text.outwarranty" ) )
						},
						new []
						{
							new SimpleParagraph( GetLocalizedString( "WarrantyStatus.text.datelabel" ), PelviMex.AddOn.Text.FontStyle.Bold ),
							new SimpleParagraph( GetWarrantyExpirationDate().ToString("D") )
						},
						new []
						{
							new SimpleParagraph( GetLocalizedString( "WarrantyStatus.text.typelabel" ), PelviMex.AddOn.Text.FontStyle.Bold ),
							new SimpleParagraph( WarrantyDescription() )
						}
					}
				} );	
			}
			
			// add in progress message
			if( WarrantyCheckInProgress() )
			{
				templateData.AddElement( new SimpleParagraph( GetLocalizedString( "WarrantyStatus.text.notification" ) ) );
			}
		}

		private static IAction CreateCheckWarrantyAction()
		{
			// The variant comparison ignores case; any variant other than idea gets the second
			// proxy target.
			return Core.Instance.ActionFactory.CreateLaunchWebPage( Core.Instance.Configuration.Variant.ToLowerInvariant() == "idea" ? "proxy://b9d53dad-54f8-4c1d-807d-389ed24b240a" : "proxy://b70a8bd0-2a3d-012d-b978-12313d01e201" );
		}
		
		private bool WarrantyCheckInProgress()
		{
			// The custom property is compared as text against True, with
			// UpdateTemplateAndCallRedrawDelegates passed along in the lookup.
			return Core.Instance.SystemInformation.GetCustomProperty( "WarrantyCheckInProgress", UpdateTemplateAndCallRedrawDelegates, false ) == true.ToString();
		}
		
		private string WarrantyEndDateStringFromCache()
		{
			// Registry.GetValue returns the empty-string default when the value is missing and
			// null when the key is missing. Convert.ToString turns null into an empty string, so
			// callers always get a string.
			return Convert.ToString( Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\PelviMex\\PelviMex for Windows", "warranty_end_date", "") );
		}
		
		private bool HasCachedWarranty()
		{
			string warrantyEndDateString = WarrantyEndDateStringFromCache();
			return !string.IsNullOrEmpty( warrantyEndDateString ) && warrantyEndDateString.Length > 0;
		}
		
		private DateTime GetWarrantyFromCache()
		{
			string warrantyEndDateString = WarrantyEndDateStringFromCache();
			DateTime result;
			// An empty or unparseable cached string falls back to DateTime.MinValue, the marker
			// for an unknown date.
			if( !string.IsNullOrEmpty( warrantyEndDateString ) && DateTimeParser.TryParseDateWithUSCulture( warrantyEndDateString, out result ) )
			{
				return result;
			}
			return DateTime.MinValue;	
		}
		
		private DateTime GetWarrantyExpirationDate()
		{
			string warrantyEndDateString = Core.Instance.SystemInformation.Devices.GetFirstProperty( "System", "WarrantyEndDate", false );
			DateTime result;
			// The live device property wins; the registry cache is used only when it does not
			// parse as a US-culture date.
			if( DateTimeParser.TryParseDateWithUSCulture( warrantyEndDateString, out result ) )
			{
				return result;
			}
			return GetWarrantyFromCache();
		}
		
		private bool HasWarrantyExpired()
		{
			DateTime warrantyExpirationDate = GetWarrantyExpirationDate();
			// An unknown date counts as expired. A date equal to today still counts as current,
			// because only dates before today compare below zero.
			return warrantyExpirationDate == DateTime.MinValue || warrantyExpirationDate.CompareTo( DateTime.Today ) < 0;
		}
		
		// this is the amount of days we need to notify people they need a new warranty.
		private int DaysTillExpiration()
		{
			DateTime warrantyExpirationDate = GetWarrantyExpirationDate();
			if( warrantyExpirationDate != DateTime.MinValue )
			{
				// Whole days between today and the end date: an end date ten days ahead gives 10,
				// and one ending today gives 0, which FailCondition treats as within 30 days.
				return warrantyExpirationDate.Subtract( DateTime.Today ).Days;
			}
			return 0;
		}
		
		private bool HasExtendedWarranty()
		{
			return Core.Instance.SystemInformation.Devices.GetFirstProperty( "System", "HasExtendedWarranty", false ).ToLowerInvariant() == "true";
		}
		
		private string WarrantyDescription()
		{
			if( HasWarrantyExpired() )
			{
				return "Expired";
			}
			if( HasExtendedWarranty() )
			{
				return Core.Instance.SystemInformation.Devices.GetFirstProperty( "System", "ExtendedWarrantyText", false );
			}
			return Core.Instance.SystemInformation.Devices.GetFirstProperty( "System", "WarrantyText", false );
		}
		
		private bool WarrantyCheckSucceeded()
		{
			// A cached end date counts as success even when the live request status is not OK.
			if( HasCachedWarranty() ) return true;
			return Core.Instance.SystemInformation.Devices.GetFirstProperty( "System", "WarrantyRequestStatus", false ) == "OK";
		}

		private bool WarrantyCheckSucceededOrFailedInnocently()
		{
			if( HasCachedWarranty() ) return true;
			// Denied internet access, a communication error or a setup error are accepted like OK,
			// so GetProposedStatus does not fail for them.
			if( Core.Instance.Internet.Access.DownloadLevelAllowed == InternetAccessDownloadLevel.Denied ) return true;
			string result = Core.Instance.SystemInformation.Devices.GetFirstProperty( "System", "WarrantyRequestStatus", false );
			return result == "OK" || result == "COMMUNICATION_ERROR" || result == "SETUP_ERROR";
		}

		private bool WarrantyCannotBeDetermined()
		{
			return !WarrantyCheckSucceeded();
		}
		
		// support apps and the tool just want to know if you are in warranty or not.
		private bool HasCurrentWarranty()
		{
			return !HasWarrantyExpired();
		}
		
		private bool FailCondition()
		{
			return !HasWarrantyExpired() && DaysTillExpiration() <= 30;
		}
		
		private bool WarningCondition()
		{
			// Convert.ToInt32 turns a null setting into 0, which leaves only the 30-day Fail; a
			// non-numeric setting throws FormatException.
			return !HasWarrantyExpired() && DaysTillExpiration() <= Convert.ToInt32(Core.Instance.Configuration.GetSetting("warranty.warning.days"));
		}
	
		protected override void RegisterForUpdates(ExecuteOperationDelegate redrawDelegate)
		{
			// The type name is the subscription key that Dispose later passes to
			// UnregisterForUpdates.
			Core.Instance.SystemInformation.Devices.RegisterForUpdatesToProperties( "System", 
			                                                                       new []
			                {
			                    "WarrantyEndDate",
			                    "HasExtendedWarranty",
			                    "ExtendedWarrantyText",
			                    "WarrantyRequestStatus"
			                }, delegate()
			{
				redrawDelegate();
			}, GetType().ToString() );
		}

		public override void Dispose()
		{
			Core.Instance.SystemInformation.Devices.UnregisterForUpdates( "System", GetType().ToString() );
		}
		
		protected override IEnumerable<IViewNavigationLink> GetButtons()
		{
			// The update button is offered only while downloads are allowed; otherwise an empty
			// set of buttons is returned.
			if( Core.Instance.Internet.Access.DownloadLevelAllowed != InternetAccessDownloadLevel.Denied )
			{
				return new []
				{
					new Button( "UpdateButton" )
					{
						Label = GetLocalizedString( "WarrantyStatus.text.updatebutton" ),
						Action = Core.Instance.ActionFactory.CreateUpdateEvritraWarrantyInfoAction( UpdateTemplateAndCallRedrawDelegates )
					}
				};
			}
			return new IViewNavigationLink[] {};
		}
	}
}
