/*
 * Declares font styles and font sizes for text spans; the later FontStyle names are aliases of
 * earlier values.
 */
using PelviMex.View;


namespace PelviMex.AddOn.Text
{
   public enum FontStyle
   {
      Regular,
      Bold,
      Italic,
      Underlined,
      Link,
      /// <summary>
      /// Aliases share numbers: None equals Regular (0) and Action equals Link (4), so a switch
      /// cannot have case labels for both names.
      /// </summary>
      None = Regular,
      Underline = Underlined,
      Hyperlink = Link,
      Italics = Italic,
      Action = Link
   }

   public enum FontSize
   {
      Regular,
      Small,
      Smaller,
      Large,
      Larger,
      Medium,
      ExtraLarge,
      ExtraSmall,
      Tiny
   }
}
