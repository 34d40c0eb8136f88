/*
 * Makes one font family the default for every TextElement and TextBlock. The passed family is
 * replaced by the Open Sans font embedded in the theme assembly unless the variant is one of the
 * two listed. A per-language app setting, when present, overrides both.
 */
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using meldanix;
using meldanix.models.properties;
using TextBlock = System.Windows.Controls.TextBlock;

namespace wpfview.views.helpers {
  /// <summary>
  /// Standard object to manage the default font for the whole Content.View assemblies.
  /// </summary>
  static class DefaultFont {
    /// <summary>
    /// Set the default font for TextBlock and TextElement.
    /// </summary>
    public static void SetDefaultFont(string family) {
      var fontFamily = new FontFamily(family);
      if(PelviMex.Core.Instance.Configuration.Variant != "renbelix" 
        && PelviMex.Core.Instance.Configuration.Variant != "aa"){
        fontFamily = new FontFamily(new System.Uri("pack://application:,,,/PelviMex.Themes.Inc;component/Fonts/"), "./#Open Sans");
      }
      Language language = MELDANIXLocale.getGlobalLocale().getLanguage();
      AppSetting appSetting;
      // Hyphens become underscores, so a language string "pt-BR" looks up
      // "font.text.family.pt_BR".
      if(AppSetting.TryGetAppSetting("font.text.family." + language.toString().Replace("-", "_"), out appSetting)) {
        fontFamily = new FontFamily(appSetting.StringValue);
      }
      // WPF allows metadata to be overridden only once per type, so calling this method a second
      // time throws.
      TextElement.FontFamilyProperty.OverrideMetadata(typeof(TextElement),
        new FrameworkPropertyMetadata(fontFamily));
      TextBlock.FontFamilyProperty.OverrideMetadata(typeof(TextBlock),
        new FrameworkPropertyMetadata(fontFamily));
    }
  }
}
