/*
 * Each AppSetting pairs a key with a default and looks the value up in ResourceFile under
 * MeldanixLocalization.DefaultResource on every read, falling back to the default when the lookup
 * gives null. The typed getters parse that string again on each access, so nothing is cached and a
 * changed resource is seen at the next read. The static fields declare the known settings, while
 * GetSetting and TryGetAppSetting build throwaway instances for any other key. Defaults are stored
 * as strings even for numbers, flags and colors, and they are parsed the same way as resource
 * values.
 */
using System;
using System.Globalization;

namespace meldanix.models.properties
{
    /// <summary>
    /// One setting of the program, read from the settings resource "cui" (resources/cui.properties).
    /// </summary>
    public class AppSetting
    {
        /// <summary>
        /// The default is read as a plain string here; the typed getters parse it only when they
        /// are called.
        /// </summary>
        public static readonly AppSetting MAIN_PAGE_STYLE = new AppSetting("main.page.style", "PAGE_STYLE_MODERN");
        public static readonly AppSetting LOG_DEBUG = new AppSetting("log.debug", "false");
        public static readonly AppSetting LOG_FILENAME = new AppSetting("log.filename", "wpfview.log");
        public static readonly AppSetting TOOLBOXREMOTE_ENABLED = new AppSetting("toolboxremote.enabled", "false");
        public static readonly AppSetting TOOLBOXREMOTE_URL = new AppSetting("toolboxremote.url", "");
        /// <summary>
        /// With no resource value, IntValue parses the default and gives 7.
        /// </summary>
        public static readonly AppSetting TOOLBOXREMOTE_DEVICETOKEN_LENGTH = new AppSetting("toolboxremote.devicetoken.length", "7");
        /// <summary>
        /// A comma-separated list in one string; AppSetting does no splitting, so callers split it
        /// themselves.
        /// </summary>
        public static readonly AppSetting SETTINGS_ENABLED_PANES = new AppSetting("settings.enabled.panes", "BackgroundMon,InternetAccess,DriveScanner");
        public static readonly AppSetting BACKGROUND_SETTING_STYLE = new AppSetting("background.setting.style", "false");
        public static readonly AppSetting SETTINGS_APPUPDATE_EXTENDED = new AppSetting("settings.appupdate.extended", "false");
        public static readonly AppSetting TONOPAH_DISPLAY_CONTENT = new AppSetting("tonopah.display.content", "true");
        public static readonly AppSetting EULA_FILE = new AppSetting("eula.file", "eula.rtf");
        /// <summary>
        /// The URL settings default to an empty string, so StringValue gives "" rather than null
        /// when the key is absent.
        /// </summary>
        public static readonly AppSetting URL_SELF_DIAG = new AppSetting("url.self.diag", "");
        public static readonly AppSetting URL_FAQ = new AppSetting("url.faq", "");
        public static readonly AppSetting URL_SUPPORT = new AppSetting("url.support", "");
        public static readonly AppSetting URL_DOWNLOADS = new AppSetting("url.downloads", "");
        public static readonly AppSetting URL_FORUMS = new AppSetting("url.forums", "");
        public static readonly AppSetting URL_HELP = new AppSetting("url.help", "");
        /// <summary>
        /// BoolValue gives true here only because the default text is "true" in any letter case.
        /// </summary>
        public static readonly AppSetting SHOW_WINDOWS_SUPPORT = new AppSetting("show.windows.support", "true");
        /// <summary>
        /// ExternalToolsUtility reads this in a static field initializer, so the command line is
        /// fixed when that class is first used.
        /// </summary>
        public static readonly AppSetting APP_REMOTE_ASSISTANCE = new AppSetting("app.remote.assistance", "msra.exe");
        public static readonly AppSetting IMS_SUPPORTED_COUNTRIES = new AppSetting("ims.supported.countries", "");
        public static readonly AppSetting DETECT_REMOTE_CONTROL = new AppSetting("detect.remote.control", "false");
        public static readonly AppSetting ALLOW_RC_TESTING = new AppSetting("allow.rc.testing", "false");
        public static readonly AppSetting SHOW_PRIVACY_DIALOG_ON_PROXY = new AppSetting("show.privacy.dialog.on.proxy", "true");
        public static readonly AppSetting TONOPAH_PUBLIC_KEY = new AppSetting("tonopah.publickey", "");
        /// <summary>
        /// A verbatim string, so the backslash is a literal path separator and not an escape.
        /// </summary>
        public static readonly AppSetting REGISTRY_BASEDIRECTORY = new AppSetting("registry.basedirectory", @"Software\MelvaTo");
        public static readonly AppSetting AUTOSAVE_FILE_LOCATION = new AppSetting("autosave.file.location", "");
        public static readonly AppSetting SHOW_SYSINFO_TEST_LINKS = new AppSetting("show.sysinfo.test.links", "true");
        public static readonly AppSetting PNC_SHOW_FAILED_TESTS_FIRST = new AppSetting("pnc.show.failed.tests.first", "false");
        public static readonly AppSetting DEFAULT_SCRIPT_NAME = new AppSetting("default.script.name", "defaultscan");
        /// <summary>
        /// ColorValue turns this default into white through ColorTranslator.FromHtml.
        /// </summary>
        public static readonly AppSetting COLOR_BACKCOLOR = new AppSetting("color.backcolor", "#FFFFFF");
        /// <summary>
        /// The default parses to R 0, G 128, B 0.
        /// </summary>
        public static readonly AppSetting COLORS_TESTRESULT_PASS = new AppSetting("colors.testresult.pass", "#008000");
        public static readonly AppSetting SHOW_VERSION_IN_TITLE = new AppSetting("show.version.in.title", "false");
        public static readonly AppSetting OPTICAL_EJECT_AFTER_SCRIPT_FINISHES = new AppSetting("optical.eject.after.script.finishes", "false");
        /// <summary>
        /// The seven image settings default to bare names with no folder or extension.
        /// </summary>
        public static readonly AppSetting IMAGES_TESTROW_HELP = new AppSetting("images.testrow.help", "testrow_help");
        public static readonly AppSetting IMAGES_TESTRESULT_NA = new AppSetting("images.testresult.na", "testresult_na");
        public static readonly AppSetting IMAGES_TESTRESULT_PASS = new AppSetting("images.testresult.pass", "testresult_pass");
        public static readonly AppSetting IMAGES_TESTRESULT_FAIL = new AppSetting("images.testresult.fail", "testresult_fail");
        public static readonly AppSetting IMAGES_TESTRESULT_TESTINGINPROGRESS = new AppSetting("images.testresult.testinginprogress", "testresult_testinginprogress");
        public static readonly AppSetting IMAGES_TESTRESULT_CANNOTRUN = new AppSetting("images.testresult.cannotrun", "testresult_cannotrun");
        public static readonly AppSetting IMAGES_TESTRESULT_USERABORTED = new AppSetting("images.testresult.useraborted", "testresult_useraborted");
        public static readonly AppSetting SHOW_MULTIPASS_SELECTION = new AppSetting("show.multipass.selection", "false");
        public static readonly AppSetting SHOW_SAVE_BUTTON_ON_RESULTS_PAGE = new AppSetting("show.save.button.on.results.page", "true");
        public static readonly AppSetting SHOW_FULL_TEST_BUTTON = new AppSetting("show.full.test.button", "true");
        public static readonly AppSetting SHOW_ADVANCED_TEST_BUTTON = new AppSetting("show.advanced.test.button", "false");
        public static readonly AppSetting SHOW_SYSINFO_IN_SCRIPTRESULT = new AppSetting("show.sysinfo.in.scriptresult", "false");
        /// <summary>
        /// The only setting with a null default: when the key is absent, StringValue is null,
        /// BoolValue is false, and IntValue and DoubleValue throw.
        /// </summary>
        public static readonly AppSetting SAVE_ROLLINGHISTORY_FILENAME = new AppSetting("save.rollinghistory.filename", null);
        public static readonly AppSetting SEND_FEEDBACK_URL = new AppSetting("send.feedback.url", "");
        public static readonly AppSetting SHOW_HELP_REMOTEASSISTANCE = new AppSetting("show.help.remoteassistance", "true");
        public static readonly AppSetting SHOW_WINDOWS_HELPANDSUPPORT = new AppSetting("show.windows.helpandsupport", "true");
        public static readonly AppSetting SHOW_HELP_PRIVACYNOTICE = new AppSetting("show.help.privacynotice", "true");
        public static readonly AppSetting SHOW_HELP_CHECK_FOR_UPDATES = new AppSetting("show.help.check.for.updates", "true");
        public static readonly AppSetting USE_APPLICATION_UPDATE = new AppSetting("use.application.update", "true");
        /// <summary>
        /// A single host name when the resource gives no list.
        /// </summary>
        public static readonly AppSetting NETWORK_PING_URLS = new AppSetting("network.ping.urls", "localhost");
        /// <summary>
        /// With this empty default, NetworkToolParser splits "" into one empty entry, which fails
        /// its two-part filter, so the tool list is empty.
        /// </summary>
        public static readonly AppSetting NETWORK_TOOLS = new AppSetting("network.tools", "");
        /// <summary>The link panel's first page: home, health, security, diagntools or newsandinformation.</summary>
        public static readonly AppSetting STARTUP_PAGE = new AppSetting("startup.page", "home");
        /// <summary>
        /// The default names the same five pages that STARTUP_PAGE accepts.
        /// </summary>
        public static readonly AppSetting LINKPANEL_ENABLED_BUTTONS = new AppSetting("linkpanel.enabled.buttons", "health,security,home,diagntools,newsandinformation");
        /// <summary>The home page's tabs: "category id,label key" pairs separated by ';'.</summary>
        public static readonly AppSetting HOMEPAGE_TABS = new AppSetting("homepage.tabs", "");
        /// <summary>The home page's first tab (a category id of homepage.tabs); alerts and the welcome panel show there.</summary>
        public static readonly AppSetting HOMEPAGE_DEFAULT_TAB = new AppSetting("homepage.default.tab", "PelviMex.AddOns.Jaldalix.Value");
        /// <summary>The home page's carousel: the camera's field of view at the two viewport widths, the panels' size, pop-out, gaps and tilt.</summary>
        public static readonly AppSetting HOMEPAGE_CAMERA_POSITION1 = new AppSetting("homepage.camera.position1", "45");
        /// <summary>
        /// DoubleValue parses with the invariant culture, so "80.36" reads as 80.36 under any
        /// regional setting.
        /// </summary>
        public static readonly AppSetting HOMEPAGE_CAMERA_POSITION2 = new AppSetting("homepage.camera.position2", "80.36");
        /// <summary>
        /// Integers as text; IntValue gives 774 here and 1574 for the second width.
        /// </summary>
        public static readonly AppSetting HOMEPAGE_VIEWPORT_WIDTH1 = new AppSetting("homepage.viewport.width1", "774");
        public static readonly AppSetting HOMEPAGE_VIEWPORT_WIDTH2 = new AppSetting("homepage.viewport.width2", "1574");
        public static readonly AppSetting HOMEPAGE_ELEMENT_HEIGHT = new AppSetting("homepage.element.height", "277");
        public static readonly AppSetting HOMEPAGE_ELEMENT_WIDTH = new AppSetting("homepage.element.width", "453");
        /// <summary>
        /// Read with DoubleValue; IntValue on this value would throw FormatException.
        /// </summary>
        public static readonly AppSetting HOMEPAGE_POPOUT_DISTANCE = new AppSetting("homepage.popout.distance", "1.6615");
        public static readonly AppSetting HOMEPAGE_ITEM_GAP = new AppSetting("homepage.item.gap", "0.15");
        public static readonly AppSetting HOMEPAGE_TILT_ANGLE = new AppSetting("homepage.tilt.angle", "50");
        public static readonly AppSetting HOMEPAGE_FRONT_ITEM_GAP = new AppSetting("homepage.front.item.gap", "0.6");
        /// <summary>The categories (ids, comma-separated) whose action items that need the user are listed among the home page's messages.</summary>
        public static readonly AppSetting HOMEPAGE_SUMMARY_CATEGORIES = new AppSetting("homepage.summary.categories", "");
        /// <summary>The welcome panel's footer links fade from one to the next.</summary>
        public static readonly AppSetting HOMEPAGE_WELCOME_ANIMATE_LINKS = new AppSetting("homepage.welcome.animate.links", "true");
        /// <summary>On Windows XP, the least WPF rendering tier (0-2) at which the welcome panel animates.</summary>
        public static readonly AppSetting WPF_RENDERING_LEVEL_TO_USE_ANIMATION = new AppSetting("wpf.rendering.level.to.use.animation", "2");
        /// <summary>
        /// A whole number of days; IntValue gives 7 when the key is absent.
        /// </summary>
        public static readonly AppSetting TONOPAH_CRITICAL_MESSAGE_DISMISS_DAYS = new AppSetting("tonopah.critical.message.dismiss.days", "7");
        /// <summary>Seconds a message stays shown before it counts as viewed.</summary>
        public static readonly AppSetting MESSAGE_VIEWED_INTERVAL = new AppSetting("message.viewed.interval", "5");

        /// <summary>
        /// Returned only when the resource has no value under the key; it may itself be null.
        /// </summary>
        private readonly string _defaultValue;

        public AppSetting(string key, string defaultValue)
        {
            Key = key;
            _defaultValue = defaultValue;
        }

        /// <summary>The setting under the key, if the settings hold it.</summary>
        public static bool TryGetAppSetting(string key, out AppSetting setting)
        {
            // A test for existence only. The setting it returns has a null default, so its
            // StringValue becomes null if the resource later loses the key, and the resource is
            // looked up again on each read.
            setting = ResourceFile.Get(MeldanixLocalization.DefaultResource, key) != null ? new AppSetting(key, null) : null;
            return setting != null;
        }

        /// <summary>The value of the setting under the key, else the default.</summary>
        public static string GetSetting(string key, string defaultValue = null)
        {
            // A new instance for each call, so nothing is cached between calls.
            return new AppSetting(key, defaultValue).StringValue;
        }

        /// <summary>
        /// Set only by the constructor; it is the lookup key for every read.
        /// </summary>
        public string Key { get; private set; }

        public string StringValue
        {
            // Only null falls back to the default; an empty string stored in the resource is
            // returned as it is.
            get { return ResourceFile.Get(MeldanixLocalization.DefaultResource, Key) ?? _defaultValue; }
        }

        public bool BoolValue
        {
            // The comparison ignores case, so "TRUE" counts but "1", "yes" or a null value give
            // false; this getter never throws.
            get { return string.Equals(StringValue, "true", StringComparison.OrdinalIgnoreCase); }
        }

        public int IntValue
        {
            // Throws FormatException on text that is not an integer, OverflowException past the
            // int range, and ArgumentNullException when both the resource value and the default
            // are null.
            get { return int.Parse(StringValue, CultureInfo.InvariantCulture); }
        }

        public double DoubleValue
        {
            // The default number style allows thousands separators, so under the invariant culture
            // "0,5" parses as 5 and not as one half.
            get { return double.Parse(StringValue, CultureInfo.InvariantCulture); }
        }

        public System.Drawing.Color ColorValue
        {
            // Accepts "#RRGGBB" or a color name; for example, "#008000" gives R 0, G 128, B 0, and
            // an empty string gives Color.Empty.
            get { return System.Drawing.ColorTranslator.FromHtml(StringValue); }
        }

        public T EnumValue<T>() where T : struct
        {
            // The name is matched ignoring case, so "none" parses; an unknown name, or a T that is
            // not an enum, throws ArgumentException.
            return (T)Enum.Parse(typeof(T), StringValue, true);
        }
    }
}
