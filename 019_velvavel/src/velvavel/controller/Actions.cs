/*
 * What the panels ask of the controller: validate the licence and show the panel that fits its state, look up
 * an entered code and show the activation, reactivation or user-info panel for it, show the proxy settings,
 * and turn an answer code of the licence services into a message.
 */
using System;
using System.Collections.Generic;
using quamevan;
using rac;
using velvavel.view;

namespace velvavel.controller
{
    public static class Actions
    {
        #region Fields
        /// <summary>
        /// The product hash that both DNA_Validate and DNA_Query receive.
        /// </summary>
        private const string DNAHash = "YOUR_DNA_PRODUCT_HASH";

        // Answer codes of the licence services; 0 means success.
        public const int ERR_NO_CONNECTION = 1;
        public const int ERR_NOT_ACTIVATED = 2;
        public const int ERR_CODE_IN_USE = 3;
        public const int ERR_LICENSE_EXPIRED = 4;
        public const int ERR_REFUSED = 5;
        public const int ERR_INVALID_PASSWORD = 7;

        /// <summary>
        /// Maps each answer code to the suffix of its resource key; any code not listed here falls
        /// to the "error.unknown" text.
        /// </summary>
        private static readonly Dictionary<int, string> ErrorNames = new Dictionary<int, string>
        {
            { 0, "ERR_OK" },
            { ERR_NO_CONNECTION, "ERR_NO_CONNECTION" },
            { ERR_NOT_ACTIVATED, "ERR_NOT_ACTIVATED" },
            { ERR_CODE_IN_USE, "ERR_CODE_IN_USE" },
            { ERR_LICENSE_EXPIRED, "ERR_LICENSE_EXPIRED" },
            { ERR_REFUSED, "ERR_REFUSED" },
            { ERR_INVALID_PASSWORD, "ERR_INVALID_PASSWORD" },
        };
        #endregion

        #region Methods
        public static void Validate()
        {
            int result = DNA.DNA_Validate(DNAHash);
            // A valid licence ends the process at once with exit code 0, so no panel is shown. Not
            // activated opens the code panel with no message, expired opens it with a message, and
            // any other code shows the problem panel, whose flag is true only for no connection.
            if (result == 0)
                Environment.Exit(0);
            else if (result == ERR_NOT_ACTIVATED)
                Controller.Instance.SetContent(new ActivateCodePanel());
            else if (result == ERR_LICENSE_EXPIRED)
                Controller.Instance.SetContent(new ActivateCodePanel(GetErrorMessage(result)));
            else
                Controller.Instance.SetContent(new ValidationProblemPanel(GetErrorMessage(result), result == ERR_NO_CONNECTION));
        }

        public static void QueryCode(string code)
        {
            // Codes in licence-ID format go to Auth.setLicenseID instead of DNA_Query; a failure
            // there returns to the code panel and keeps the entered code.
            if (AuthHelper.validLicenseIDFormat(code))
            {
                int licenseResult = Auth.setLicenseID(code);
                if (licenseResult == 0)
                    Controller.Instance.SetContent(new UserInfoPanel(code));
                else
                    Controller.Instance.SetContent(new ActivateCodePanel(GetErrorMessage(licenseResult), code));
                // This return keeps a licence ID from also being sent to DNA_Query.
                return;
            }

            int result = DNA.DNA_Query(DNAHash, code);
            // 0 leads to the e-mail panel, a code already in use leads to the reactivation panel,
            // and every other answer returns to the code panel with its message and the code.
            if (result == 0)
                Controller.Instance.SetContent(new ActivateEmailPanel(code));
            else if (result == ERR_CODE_IN_USE)
                Controller.Instance.SetContent(new ReactivatePanel(code));
            else
                Controller.Instance.SetContent(new ActivateCodePanel(GetErrorMessage(result), code));
        }

        public static void ShowProxySettings()
        {
            new ProxySettingsDialog().ShowDialog();
        }

        public static string GetErrorMessage(int code)
        {
            string name;
            // A known code selects "error." plus its name, so 4 reads "error.ERR_LICENSE_EXPIRED".
            // An unlisted code such as 6 is placed as {0} into the "error.unknown" text.
            if (!ErrorNames.TryGetValue(code, out name))
                return string.Format(Controller.Instance.ResourceManager.GetString("error.unknown"), code);

            return Controller.Instance.ResourceManager.GetString("error." + name);
        }
        #endregion
    }
}
