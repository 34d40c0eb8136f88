/*
 * Lists account and screen-saver settings in an information table: the user name, whether the
 * account has a password, and the UAC state on newer Windows versions. It also shows the
 * screen-saver state and, when the screen saver is on, its password setting and wait time. The
 * values are read again each time the information view is built, through two Devices.Accumulate
 * calls whose callbacks copy any properties present into nullable fields. Validation only marks
 * the content ready, and the proposed status is always Idle. Update registrations for both
 * capabilities use the type name as their key and are undone in Dispose with the same key.
 */
using System.Collections.Generic;
using System.Security;
using PelviMex.Actions;
using PelviMex.AddOn;
using PelviMex.AddOns.Categories;
using PelviMex.AddOns.Categories.Home;
using PelviMex.AddOns.Inc.Common;
using PelviMex.AddOns.Inc.Common.UIElements;
using PelviMex.SystemInformation;
using PelviMex.Utilities;
using PelviMex.Utilities.AddOn;
using PelviMex.Utilities.AddOn.Text;
using PelviMex.Utilities.SystemInformation.OperatingSystem;
using Environment=System.Environment;

namespace PelviMex.AddOns.Inc.Categories.Security {
    [Singleton]
    [LogicalCategories(typeof (LogicalCategory<SecurityCategoryType>))]
    [Dependencies(typeof (SystemInformationGathered))]
    public class UserInfoAddOn : SingletonMiniActionItemBase {
        public UserInfoAddOn() {
            Target = MissingInterfaceHandler2.Get<IProcessUniqueIdentification>(typeof (SecurityAddOn));
            Priority = 400;
        }

        /// <summary>
        /// Both capabilities are registered, so a change to user or screen-saver properties redraws
        /// this view, which reads the values again.
        /// </summary>
        protected override void RegisterForUpdates(ExecuteOperationDelegate redrawTemplateDelegate)
        {
            Core.Instance.SystemInformation.Devices.RegisterForUpdatesToProperties(UserCapability, UserProperties,
                                                                                   redrawTemplateDelegate, GetType().ToString());
            Core.Instance.SystemInformation.Devices.RegisterForUpdatesToProperties(ScreenSaverCapability, ScreenSaverProperties,
                                                                       redrawTemplateDelegate, GetType().ToString());
        }

        public override void Dispose()
        {
            Core.Instance.SystemInformation.Devices.UnregisterForUpdates(UserCapability, GetType().ToString());
            Core.Instance.SystemInformation.Devices.UnregisterForUpdates(ScreenSaverCapability, GetType().ToString());
            base.Dispose();
        }

        /// <summary>
        /// No check runs here; all data is gathered when the information view is built.
        /// </summary>
        protected override void ValidateContent()
        {
            IsContentReady = true;
        }

        protected override string GetMiniSummary()
        {
            return "";
        }

        protected override KeyValuePair<ActionItemStatus, string> GetProposedStatus() {
			return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Idle, "None");
        }

        protected override void SetTemplateDataForAttention(ActionItemStatus proposedStatus, ViewTemplateData templateData) {
        }

        /// <summary>
        /// The values are gathered before the table is built, so each render shows fresh data. A
        /// field keeps its older value when its property is absent this time.
        /// </summary>
        protected override void SetTemplateDataForInformation(ActionItemStatus propopsedStatus, ViewTemplateData templateData) {
            GetUserInfo();
            GetScreenSaverInfo();
            
            InformationTable table=new InformationTable();
            table.Margin = new Margin(10);
            table.AddRow(GetLocalizedString("label.username"), _userName, GetLocalizedString("label.change-settings"), Core.Instance.ActionFactory.CreateUserAccountControlPanel(), "ChangeUsernameSettings");
            // IsDomainUser returns false, so the password row is always added.
            if (!IsDomainUser())
            {
                table.AddRow(GetLocalizedString("label.user-account-password"), GetEnabledDisabledUnknown(PelviMex.Utilities.SystemInformation.OperatingSystem.OperatingSystem.PasswordExists()));
            }
            if(ShowUAC()) {
				table.AddRow(GetLocalizedString("label.user-account-control"), GetEnabledDisabledUnknown(_uacEnabled), GetLocalizedString("label.change-settings"), Core.Instance.ActionFactory.CreateUserAccountControlPanel(), "ChangeUACSettings");
            }
			table.AddRow(GetLocalizedString("label.screen-saver"), GetEnabledDisabledUnknown(_screenSaverEnabled), GetLocalizedString("label.change-settings"), Core.Instance.ActionFactory.CreateRunScreenSaver(), "ChangeScreenSaverSettings");
			// A null screen-saver state counts as disabled and hides the password and wait-time
			// rows.
			if (_screenSaverEnabled.GetValueOrDefault(false))
            {
				table.AddRow(GetLocalizedString("ScreenSaver.label.password"), GetEnabledDisabledUnknown(_screenSaverPassword));
				// The wait time is shown as the string the property store returned.
				table.AddRow(GetLocalizedString("ScreenSaver.label.wait"), _screenSaverDelay);
            }
            templateData.AddElement(table);
        }
        private void GetUserInfo()
        {
            DeviceAccumulatorCallback del = SetUacValues;
            Core.Instance.SystemInformation.Devices.Accumulate(UserCapability, EmptyProperties, del,
                UserProperties);
        }
        private void GetScreenSaverInfo()
        {
            DeviceAccumulatorCallback del = SetPasswordValues;
            Core.Instance.SystemInformation.Devices.Accumulate(ScreenSaverCapability, EmptyProperties, del,
                ScreenSaverProperties);
        }
        /// <summary>
        /// Each field is set only when its property is present. A missing property leaves the
        /// previous value, null at first, which the table shows as unknown.
        /// </summary>
        private void SetUacValues(IProperties properties)
        {
            
            if(properties.ContainsProperty("UACEnabled"))
            {
                _uacEnabled = properties.GetBoolValue("UACEnabled").Value;
            }
            if(properties.ContainsProperty("UserName"))
            {
                _userName = properties.GetStringValue("UserName");
            }
        }
        /// <summary>
        /// Follows the same rule as SetUacValues, for the three screen-saver properties.
        /// </summary>
        private void SetPasswordValues(IProperties properties)
        {
            if (properties.ContainsProperty("ScreenSaver_Enabled"))
            {
                _screenSaverEnabled = properties.GetBoolValue("ScreenSaver_Enabled").Value;
            }
            if (properties.ContainsProperty("ScreenSaver_WaitTime"))
            {
                _screenSaverDelay = properties.GetStringValue("ScreenSaver_WaitTime");
            }
            if (properties.ContainsProperty("ScreenSaver_PasswordRequired"))
            {
                _screenSaverPassword = properties.GetBoolValue("ScreenSaver_PasswordRequired").Value;
            }
        }

        /// <summary>
        /// Returns true when the major version is above 5, or else when the minor version is above
        /// 2. For example, 6.1 gives true, while 5.1 and 5.2 give false.
        /// </summary>
        private static bool ShowUAC()
        {
            if(Environment.OSVersion.Version.Major > 5)
            {
                return true;
            }
            if (Environment.OSVersion.Version.Minor > 2)
            {
                return true;
            }
            return false;
        }

        private static bool IsDomainUser()
        {
            return false;
        }


        /// <summary>
        /// The capability names shared by Accumulate, RegisterForUpdatesToProperties and
        /// UnregisterForUpdates; each call for a capability must use the same value.
        /// </summary>
        private const string UserCapability = "OperatingSystem";
        private const string ScreenSaverCapability = "ScreenSaver";

        /// <summary>
        /// The property names requested for each capability; the callbacks read them back by the
        /// same names.
        /// </summary>
        private static readonly string[] UserProperties = new[]
        {
            "UACEnabled",
            "UserName",
        };
        private static readonly string[] ScreenSaverProperties = new[]
        {
            "ScreenSaver_WaitTime",
            "ScreenSaver_Enabled",
            "ScreenSaver_PasswordRequired",
        };

        private string _userName = null;
        /// <summary>
        /// Nullable, so a value that was not reported shows as unknown instead of disabled.
        /// </summary>
        private bool? _uacEnabled = null;
        private bool? _screenSaverEnabled = null;
        private string _screenSaverDelay = null;
        private bool? _screenSaverPassword = null;
    }
}
