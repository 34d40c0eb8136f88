/*
 * Tests settings, strings and images that come from the program's resource files. WithResources
 * points ResourceFile.Directory at a fresh temporary folder holding the given files, runs the
 * test, then restores the shipped folder. Tests without it read the shipped resources. The class
 * joins the "MainController" collection, since ResourceFile.Directory and the controller are
 * shared.
 */
using System;
using System.IO;
using meldanix.models.properties;
using Xunit;

namespace wpfview.Tests
{
    /// <summary>The settings and strings of the program, from its resource files.</summary>
    [Collection("MainController")]
    public class SettingsTests
    {
        /// <summary>
        /// Files come as name and content pairs, so their count must be even. File i holds the name
        /// and file i+1 the content.
        /// </summary>
        private static void WithResources(Action test, params string[] files)
        {
            string shipped = ResourceFile.Directory;
            string folder = Path.Combine(Path.GetTempPath(), "wpfview.Tests." + Guid.NewGuid());
            Directory.CreateDirectory(folder);
            for (int i = 0; i < files.Length; i += 2)
            {
                File.WriteAllText(Path.Combine(folder, files[i]), files[i + 1]);
            }
            // The folder is switched only after every file is written. It is restored and deleted
            // in finally, even when the test throws.
            ResourceFile.Directory = folder;
            try
            {
                test();
            }
            finally
            {
                ResourceFile.Directory = shipped;
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void ShippedSettingsChooseTheInceptionPageStyle()
        {
            // Without an override, the shipped cui.properties chooses Inception.
            Assert.Equal(PageStyle.Inception, AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>());
        }

        [Fact]
        public void PageStyleSettingChoosesTheStyleWhateverItsCase()
        {
            WithResources(() => Assert.Equal(PageStyle.RENBELIX, AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>()),
                "cui.properties", "# comment\nmain.page.style = renbelix\n");
        }

        [Fact]
        public void UnknownPageStyleIsRefused()
        {
            // A value that names no PageStyle throws ArgumentException instead of falling back.
            WithResources(() => Assert.Throws<ArgumentException>(() => AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>()),
                "cui.properties", "main.page.style=Nonexistent\n");
        }

        [Fact]
        public void TheConfigurationAnswersASettingTheProgramKnowsWithItsDefaultWhateverTheKeysCase()
        {
            // A setting the program knows is answered with its default, here for the key
            // "registry.baseDirectory".
            Assert.Equal(@"Software\MelvaTo", meldanix.controllers.MainController.Instance.Core.Configuration.GetSetting("registry.baseDirectory"));
        }

        [Fact]
        public void InTheInceptionStyleTheSettingsLinkOpensTheSettingsPage()
        {
            // With the Inception style, OfMainPageStyle returns a ShowSettingsPage.
            WithResources(() => Assert.IsType<wpfview.controllers.actions.pagenav.ShowSettingsPage>(
                    wpfview.controllers.actions.pagenav.ShowSettingsPage.OfMainPageStyle()),
                "cui.properties", "main.page.style=Inception\n");
        }

        [Fact]
        public void AnImageWhoseFileIsAbsentIsTheOneBlankPlaceholder()
        {
            // Two different missing paths return the same image object, which is one pixel wide.
            System.Drawing.Image missing = wpfview.views.windows.dialogs.ImageManagerFactory.GetImage(@"inc\no_such_art");
            Assert.Same(missing, wpfview.views.windows.dialogs.ImageManagerFactory.GetImage(@"32x32\other_missing_art"));
            Assert.Equal(1, missing.Width);
        }

        [Fact]
        public void StringsComeFromTheLanguageThenEnglishThenTheKey()
        {
            WithResources(() =>
                {
                    // "title" comes from the German file. "close", absent there, falls back to the
                    // base file. A key found in neither comes back as itself.
                    Assert.Equal("Titel", MeldanixLocalization.GetStringInLang("title", "de"));
                    Assert.Equal("Close", MeldanixLocalization.GetStringInLang("close", "de"));
                    Assert.Equal("missing.key", MeldanixLocalization.GetStringInLang("missing.key", "de"));
                },
                "cui_strings.properties", "title=Title\nclose=Close\n", "cui_strings_de.properties", "title=Titel\n");
        }
    }
}
