using System.IO;
using meldanix;
using Xunit;

public class StringTests
{
    [Fact]
    public void AStringComesBackUnchangedThroughTheNativeHelper()
    {
        const string text = "Grüße, 日本 😀";
        var reference = new MeldanixStringReference();
        reference.setString(text);
        Assert.Equal(text, reference.toString());
        Assert.Equal(text, new MeldanixStringReference(reference).toString());
    }
}

public class LanguageAndLocaleTests
{
    [Fact]
    public void ALanguageIsFoundByItsTextAndPrintsAsItWasGiven()
    {
        var language = new Language("zh-cn");
        Assert.Equal(Language.Language_ENUM.zh_cn_VAL, language.enumValue());
        Assert.Equal("zh-cn", language.toString());
        Assert.True(language.operatorEquals(Language.zh_cn()));
        Assert.Equal(Language.Language_ENUM.Language_UNDEFINED, new Language("xx").enumValue());
    }

    [Fact]
    public void ALocaleKeepsTheValuesGivenAndReadsItsCompactFormBack()
    {
        var locale = new MELDANIXLocale(Language.ar(), "acme", "pro");
        Assert.True(locale.isRTLArabic());
        Assert.Equal("acme", locale.getCustomer());

        var copy = new MELDANIXLocale();
        MELDANIXLocale.fromCompactString(copy, locale.compactString("|"), "|");
        Assert.True(copy.operatorEquals(locale));
        Assert.Equal("ar", copy.getLanguage().toString());
    }

    [Fact]
    public void TheMostSpecificExistingLocaleFileIsChosenAndANilLanguageIsLeftOut()
    {
        var dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(dir);
        try
        {
            File.WriteAllText(Path.Combine(dir, "advancedtest.xml"), "");
            File.WriteAllText(Path.Combine(dir, "advancedtest_acme.xml"), "");
            var locale = new MELDANIXLocale(Language.nil(), "acme", "pro");
            Assert.Equal(Path.Combine(dir, "advancedtest_acme.xml"),
                         MELDANIXLocale.getExistingLocaleBasedFile(dir, "advancedtest", ".xml", locale));
            Assert.Equal("", MELDANIXLocale.getExistingLocaleBasedFile(dir, "missing", ".xml", locale));
        }
        finally
        {
            Directory.Delete(dir, true);
        }
    }
}

public class OperatingSystemTests
{
    [Fact]
    public void TheCurrentSystemIsIdentifiedAndItsPartsAgree()
    {
        var os = meldanix.OperatingSystem.getCurrentOperatingSystem();
        Assert.Equal(OperatingSystemPlatform.OperatingSystemPlatform_ENUM.LINUX_VAL, os.getPlatform().enumValue());
        Assert.True(os.getMajor().platform().operatorEquals(OperatingSystemPlatform.LINUX()));
        var arch = System.Runtime.InteropServices.RuntimeInformation.OSArchitecture;
        var expected = arch == System.Runtime.InteropServices.Architecture.X64 ? "X86_64"
            : arch == System.Runtime.InteropServices.Architecture.X86 ? "X86_32"
            : arch == System.Runtime.InteropServices.Architecture.Arm64 ? "AARCH64" : "ARM";
        Assert.Equal(expected, meldanix.OperatingSystem.getCurrentOperatingSystemArchitecture().toString());
        Assert.True(os.operatorEquals(meldanix.OperatingSystem.getCurrentOperatingSystem()));
        Assert.StartsWith("LINUX " + expected + " ", os.toString());
    }
}

public class DLLSearchPathRestrictionTests
{
    [Fact]
    public void TheConfiguredRestrictionIsApplied()
    {
        DLLSearchPathRestriction.configure(DLLSearchPathRestriction.Config.VelvaVel);
        Assert.True(DLLSearchPathRestriction.apply());
    }
}
