using PelviMex.View;


namespace PelviMex.AddOn.Text
{
   public enum FontStyle
   {
      Regular,
      Bold,
      Italic,
      Underlined,
      Link
   }

   public enum FontSize
   {
      Regular,
      Small,
      Smaller,
      Large,
      Larger
   }
}
