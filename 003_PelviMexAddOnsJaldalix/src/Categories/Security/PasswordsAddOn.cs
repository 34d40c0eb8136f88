/*
 * Shows a security panel about the account password and the screen saver lock. SetTemplateData
 * writes an intro and a list of warnings, covering a missing password, a disabled screen saver, or
 * a screen saver that asks no password on resume, followed by a two-row status table. GetButtons
 * offers account settings and, under the same screen saver conditions as the warnings, screen
 * saver settings. RegisterForUpdates redraws on ScreenSaver and Security device property changes,
 * and Dispose unregisters both by type name.
 */
using System;
using System.Collections.Generic;
using PelviMex.AddOn;
using PelviMex.AddOn.Text;
using PelviMex.AddOns.Jaldalix.Common;
using PelviMex.SystemInformation;
using PelviMex.Utilities;
using PelviMex.AddOns.Categories;
using PelviMex.Utilities.AddOn;
using PelviMex.Utilities.AddOn.Navigation;
using PelviMex.Utilities.AddOn.Text;
using PelviMex.Utilities.SystemInformation.OperatingSystem;
using OperatingSystem = PelviMex.Utilities.SystemInformation.OperatingSystem.OperatingSystem;

namespace PelviMex.AddOns.Jaldalix.Categories.Security
{
    [Singleton]
    [LogicalCategories(new Type[] { typeof(LogicalCategory<SecurityCategoryType>) })]
    public class PasswordsAddOn : SystemToolsActionItemBase
    {
        #region Constructor
        public PasswordsAddOn()
            : base()
        {
            this.Priority = 6.005321066958995;
            this.Label = base.GetLocalizedString("Passwords.title");
            OmitFromLayout = false;
        }
        #endregion

        #region SetHost
        // The alternate setting is lower-cased and must equal "true"; any other value hides the
        // panel unless ForceShow is set.
        public override bool SetHost(IHost ihost)
        {
            string enable = Core.Instance.Configuration.GetAlternateSetting("pcdrsysinfosoftware", "EnumerateSecurityInfo.value");
            if (enable.ToLowerInvariant() != "true" && !Configuration.ForceShow)
                return false;
            return base.SetHost(ihost);
        }
        #endregion

        #region overridden methods
        // Always Info; the warnings appear in the body, not in the status.
        protected override KeyValuePair<ActionItemStatus, string> GetProposedStatus()
        {
            return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Info, "Info");
        }

        // Only forwards to the base class; its attribute declares the dependency on
        // SystemInformationGathered.
        [DependenciesAttribute(new[] { typeof(SystemInformationGathered) })]
        public override void AddBodyToContainer(IViewContainer viewContainer)
        {
            base.AddBodyToContainer(viewContainer);
        }

        protected override void SetTemplateData(ViewTemplateData templateData)
        {
            templateData.Background = new Utilities.AddOn.ImageBackground(@"scriptlets\backgrounds\Passwords");
            templateData.AddElement(new SimpleParagraph(base.GetLocalizedString("Passwords.graph1")));
            // Whenever "not set" is true, display this message to the user
            List<IParagraph2> items = new List<IParagraph2>();
            // This check uses OperatingSystem.PasswordExists, while the status row reads the
            // Security device's IsEmpty property, so the two come from different sources.
            if (!OperatingSystem.PasswordExists())
            {
                items.Add(new SimpleParagraph(base.GetLocalizedString("Passwords.error.notset")));
            }
            //  Whenever "screen saver enabled" is False, display this messasge to the user
            //  Bug 43189 - Display error when Windows does NOT have a screensaver enabled.
            if (!OperatingSystem.ScreenSaverEnabled())
            {
                // At most one screen saver warning is listed, because the password warning below
                // requires the screen saver to be enabled.
                items.Add(new SimpleParagraph(base.GetLocalizedString("ScreenSaver.error.disabled")));
            }
            //  Whenever "screen saver password required" is false, display this message to the user
            if (OperatingSystem.ScreenSaverEnabled() && !OperatingSystem.ScreenSaverPasswordRequired())
            {
                items.Add(new SimpleParagraph(base.GetLocalizedString("ScreenSaver.error.pwd")));
            }
            // The list is added even when it is empty, e.g. when a password is set and the screen
            // saver locks.
            templateData.AddElement(new List2 { Items = items });

            templateData.AddElement(new UIElementTable
                                        {
                                            Rows =
                                                new[] 
                                                {
                                                    new IParagraph2[] {
                                                                        new SimpleParagraph(
                                                                            base.GetLocalizedString("Passwords.label.status"), FontStyle.Bold),
                                                                        GetPasswordStatusParagraph()
                                                                    },
                                                    new[] {
                                                        new SimpleParagraph(
                                                            base.GetLocalizedString("ScreenSaver.label.saver"), FontStyle.Bold),
                                                            new SimpleParagraph(ShowScreenSaverPasswordStatus())
                                                    }
                                                }
                                        });
        }

        // Maps the first Security device's IsEmpty string: "false" means a password is set (on),
        // "true" means none (off). The comparison is exact, so any other value, including a
        // missing one, yields a Settings link to the user account control panel instead of a
        // status word.
        private IParagraph2 GetPasswordStatusParagraph()
        {
            string value = Core.Instance.SystemInformation.Devices.GetFirstProperty("Security", "IsEmpty", false);
            if (value == "false")
                return new SimpleParagraph(base.GetLocalizedString("Passwords.text.on"));
            if (value == "true")
                return new SimpleParagraph(base.GetLocalizedString("Passwords.text.off"));
            return new SimpleParagraph(base.GetLocalizedString("Passwords.button.settings"), Core.Instance.ActionFactory.CreateUserAccountControlPanel(), "Settings");
        }

        // Both registrations use the runtime type name as their key, which Dispose passes back to
        // unregister each device class.
        protected override void RegisterForUpdates(ExecuteOperationDelegate redrawDelegate)
        {
            Core.Instance.SystemInformation.Devices.RegisterForUpdatesToProperties("ScreenSaver",
                new List<string>
                    {
                        "ScreenSaver_Enabled",
                        "ScreenSaver_PasswordRequired"
                    }, redrawDelegate, GetType().ToString());
            Core.Instance.SystemInformation.Devices.RegisterForUpdatesToProperties("Security", new List<string>() 
                { 
                    "IsEmpty" 
                }, redrawDelegate, GetType().ToString());
        }

        // Gives one of three results: the "on" text when the screen saver is enabled and requires
        // a password, the "off" text when it is enabled without one, and a literal "---" when it
        // is disabled. The two texts come from the scriptlets alternate localization, not from
        // GetLocalizedString.
        private static string ShowScreenSaverPasswordStatus()
        {
            // Combine the screen saver "Enabled" and "Require password on resume" conditions to provide the user with the screen saver status.
            if (OperatingSystem.ScreenSaverEnabled())
            {
                if (OperatingSystem.ScreenSaverPasswordRequired())
                {
                    return Core.Instance.Localization.GetAlternateString("scriptlets", "ScreenSaver.text.on");
                }

                // Else the CPL has "Resume, display login screen" unchecked -OR- the corresponding Policy is turned ON.
                return Core.Instance.Localization.GetAlternateString("scriptlets", "ScreenSaver.text.off");
            }
            
            return "---";
        }

        // Unregisters both device classes registered in RegisterForUpdates, using the same
        // type-name key.
        public override void Dispose()
        {
            Core.Instance.SystemInformation.Devices.UnregisterForUpdates("ScreenSaver", GetType().ToString());
            Core.Instance.SystemInformation.Devices.UnregisterForUpdates("Security", GetType().ToString());
        }

        #endregion

        #region private implementation

        // The account settings button always comes first. The screen saver button's condition is
        // equivalent to the warning conditions in SetTemplateData, so it appears exactly when one
        // of the two screen saver warnings is listed.
        protected override IEnumerable<IViewNavigationLink> GetButtons()
        {
            List<IViewNavigationLink> buttons = new List<IViewNavigationLink>
                                                    {
                                                        new Button(GetFormatedEnglishString("Passwords.button.settings"))
                                                            {
                                                                Label = base.GetLocalizedString("Passwords.button.settings"),
                                                                Action = Core.Instance.ActionFactory.CreateUserAccountControlPanel()
                                                            }
                                                    };
            if (!OperatingSystem.ScreenSaverEnabled() || !OperatingSystem.ScreenSaverPasswordRequired())
            {
                buttons.Add(new Button(GetFormatedEnglishString("ScreenSaver.button.settings"))
                                {
                                    Label = base.GetLocalizedString("ScreenSaver.button.settings"),
                                    Action = Core.Instance.ActionFactory.CreateRunScreenSaver()
                                });
            }
            return buttons;
        }
        #endregion
    }
}
