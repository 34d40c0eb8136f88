/*
 * Background defined by start and end WPF colors and an integer angle.
 */
using System.Windows.Media;

namespace PelviMex.View
{
    public interface IGradientBackground : AddOn.IBackground
    {
        Color StartColor { get; }
        Color EndColor { get; }
        int Angle { get; }
    }
}
