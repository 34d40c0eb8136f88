/*
 * Builds an opaque WPF colour from a view colour's red, green and blue values, each cast to byte.
 */
namespace PelviMex.Utilities.Ui.Presentation.Helpers
{
    public static class ColorHelper
    {
        public static System.Windows.Media.Color GetColor(PelviMex.View.Color color)
        {
            return System.Windows.Media.Color.FromRgb((byte)color.Red, (byte)color.Green, (byte)color.Blue);
        }
    }
}
