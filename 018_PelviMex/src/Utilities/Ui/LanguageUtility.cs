/*
 * Picks the user's language: a "lang" command-line argument wins over the configured language.
 */
namespace PelviMex.Utilities.Ui
{
    public static class LanguageUtility
    {
        public static string GetActiveUserLanguage()
        {
            if (!Core.Instance.Configuration.HasCommandLineOption("lang"))
            {
                return Core.Instance.Configuration.Language;
            }

            return Core.Instance.Configuration.GetCommandLineOptionArgument("lang");
        }
    }
}
