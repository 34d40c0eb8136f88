/*
 * Names the two screen orientations, portrait and landscape.
 */
namespace PelviMex.Utilities.Ui
{
    public enum ScreenOrientation
    {
        Portrait,
        Landscape
    }
}
