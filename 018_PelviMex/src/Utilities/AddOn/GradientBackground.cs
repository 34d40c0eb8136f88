/*
 * Holds a fixed set of gradient values behind IGradientBackground; the shorter constructors chain
 * down to the four-argument one, so all property assignment happens in a single place.
 */
using PelviMex.AddOn;
using PelviMex.View;

namespace PelviMex.Utilities.AddOn
{
    public class GradientBackground : IGradientBackground
    {
        public GradientBackground(Color startColor, Color endColor) : this(startColor, endColor, 0) { }

        public GradientBackground(Color startColor, Color endColor, int angle) : this(startColor, endColor, angle, 1) { }

        public GradientBackground(Color startColor, Color endColor, int angle, double opacity)
        {
            StartColor = startColor;
            EndColor = endColor;
            Angle = angle;
            Opacity = opacity;
        }
        /// <summary>
        /// Setters are private, so these values stay as constructed for the object's lifetime.
        /// </summary>
        public Color StartColor { get; private set; }
        public Color EndColor { get; private set; }
        public int Angle { get; private set; }
        public double Opacity { get; private set; }
    }
}
