/*
 * Applies a status colour scheme to an OdcExpander. SetProperties maps an ExpanderColor to a
 * header border brush, an outer border brush, a header gradient and a status icon. It assigns all
 * four to the expander and returns that same instance so calls can be chained. Every call creates
 * new brush objects.
 */
using System.Windows.Media;
using meldanix.models.properties;

namespace wpfview.views.CustomControls.Expander
{
    public class JALDALIXOdcExpanderDecorator
    {
        /// <summary>
        /// Blue and Offer produce identical brushes and differ only in icon. None is the only value
        /// that gets no icon.
        /// </summary>
        public enum ExpanderColor { Blue, Offer, Green, Gray, Orange, Red, Yellow, None }
        public static Odyssey.Controls.OdcExpander SetProperties(Odyssey.Controls.OdcExpander expanderToDecorate, ExpanderColor color)
        {
            // All four values start null. An enum value cast from an integer outside the listed
            // cases matches no case, so nulls are assigned below and the expander's brushes and
            // image are cleared.
            Brush headerBorderBrush = null;
            Brush expanderBorderBrush = null;
            Brush headerBackBrush = null;
            ImageSource expanderImage = null;
            switch (color)
            {
                case ExpanderColor.Blue:
                    // Each header border is a dark version of its hue, with 85 in the matching
                    // channels: 0,0,85 for blue, 85,42,0 for orange and 85,85,0 for yellow.
                    headerBorderBrush = new SolidColorBrush(Color.FromArgb(255, 0, 0, 85));
                    expanderBorderBrush = new SolidColorBrush(Color.FromArgb(255, 255, 255, 255));
                    // Only stops are given, so the brush uses WPF's default diagonal from top-left
                    // to bottom-right. It is fully transparent up to 0.4 and then deepens to
                    // opaque 51,51,51 at the far corner.
                    headerBackBrush = new LinearGradientBrush(new GradientStopCollection(new GradientStop[] { new GradientStop(Color.FromArgb(0, 0, 0 ,0), 0.4), new GradientStop(Color.FromArgb(255, 51, 51, 51), 1.0) }));
                    // The icon is fetched by string key from the image manager, using the factory
                    // named as the second type argument.
                    expanderImage = ImageManagerBase<ImageSource, wpfview.models.properties.ImageManagerFactory>.GetImage("circle_blue_i"); 
                    break;
                case ExpanderColor.Offer:
                    headerBorderBrush = new SolidColorBrush(Color.FromArgb(255, 0, 0, 85));
                    expanderBorderBrush = new SolidColorBrush(Color.FromArgb(255, 255, 255, 255));
                    headerBackBrush = new LinearGradientBrush(new GradientStopCollection(new GradientStop[] { new GradientStop(Color.FromArgb(0, 0, 0, 0), 0.4), new GradientStop(Color.FromArgb(255, 51, 51, 51), 1.0) }));
                    expanderImage = ImageManagerBase<ImageSource, wpfview.models.properties.ImageManagerFactory>.GetImage("circle_offer");
                    break;
                case ExpanderColor.Green:
                    // Green differs from Gray and Orange only in header border colour and icon.
                    // All three keep the white outer border and gray gradient.
                    headerBorderBrush = new SolidColorBrush(Color.FromArgb(255, 0, 85, 0));
                    expanderBorderBrush = new SolidColorBrush(Color.FromArgb(255, 255, 255, 255));
                    headerBackBrush = new LinearGradientBrush(new GradientStopCollection(new GradientStop[] { new GradientStop(Color.FromArgb(0, 0, 0, 0), 0.4), new GradientStop(Color.FromArgb(255, 51, 51, 51), 1.0) }));
                    expanderImage = ImageManagerBase<ImageSource, wpfview.models.properties.ImageManagerFactory>.GetImage("circle_green_tick");
                    break;
                case ExpanderColor.Gray:
                    headerBorderBrush = new SolidColorBrush(Color.FromArgb(255, 51, 51, 51));
                    expanderBorderBrush = new SolidColorBrush(Color.FromArgb(255, 255, 255, 255));
                    headerBackBrush = new LinearGradientBrush(new GradientStopCollection(new GradientStop[] { new GradientStop(Color.FromArgb(0, 0, 0, 0), 0.4), new GradientStop(Color.FromArgb(255, 51, 51, 51), 1.0) }));
                    expanderImage = ImageManagerBase<ImageSource, wpfview.models.properties.ImageManagerFactory>.GetImage("circle_gray");
                    break;
                case ExpanderColor.Orange:
                    headerBorderBrush = new SolidColorBrush(Color.FromArgb(255, 85, 42, 0));
                    expanderBorderBrush = new SolidColorBrush(Color.FromArgb(255, 255, 255, 255));
                    headerBackBrush = new LinearGradientBrush(new GradientStopCollection(new GradientStop[] { new GradientStop(Color.FromArgb(0, 0, 0, 0), 0.4), new GradientStop(Color.FromArgb(255, 51, 51, 51), 1.0) }));
                    expanderImage = ImageManagerBase<ImageSource, wpfview.models.properties.ImageManagerFactory>.GetImage("circle_orange");
                    break;
                case ExpanderColor.Red:
                    headerBorderBrush = new SolidColorBrush(Color.FromArgb(255, 85, 0, 0));
                    // Red is one of only two schemes whose outer border is not white. Its gradient
                    // also ends in dark red, 119,0,0, instead of gray.
                    expanderBorderBrush = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));
                    headerBackBrush = new LinearGradientBrush(new GradientStopCollection(new GradientStop[] { new GradientStop(Color.FromArgb(0, 0, 0 ,0), 0.4), new GradientStop(Color.FromArgb(255, 119, 0, 0), 1.0) }));
                    expanderImage = ImageManagerBase<ImageSource, wpfview.models.properties.ImageManagerFactory>.GetImage("circle_red_x");
                    break;
                case ExpanderColor.Yellow:
                    headerBorderBrush = new SolidColorBrush(Color.FromArgb(255, 85, 85, 0));
                    // Yellow follows Red's pattern: a yellow outer border and a gradient ending in
                    // 119,119,0.
                    expanderBorderBrush = new SolidColorBrush(Color.FromArgb(255, 255, 255, 0));
                    headerBackBrush = new LinearGradientBrush(new GradientStopCollection(new GradientStop[] { new GradientStop(Color.FromArgb(0, 0, 0, 0), 0.4), new GradientStop(Color.FromArgb(255, 119, 119, 0), 1.0) }));
                    expanderImage = ImageManagerBase<ImageSource, wpfview.models.properties.ImageManagerFactory>.GetImage("circle_yellow_bang");
                    break;
                case ExpanderColor.None:
                    // None copies Gray's brushes but leaves expanderImage null. Any icon set by an
                    // earlier call is therefore removed.
                    headerBorderBrush = new SolidColorBrush(Color.FromArgb(255, 51, 51, 51));
                    expanderBorderBrush = new SolidColorBrush(Color.FromArgb(255, 255, 255, 255));
                    headerBackBrush = new LinearGradientBrush(new GradientStopCollection(new GradientStop[] { new GradientStop(Color.FromArgb(0, 0, 0, 0), 0.4), new GradientStop(Color.FromArgb(255, 51, 51, 51), 1.0) }));
                    break;
            }
            expanderToDecorate.HeaderBorderBrush = headerBorderBrush;

            expanderToDecorate.BorderBrush = expanderBorderBrush;

            expanderToDecorate.HeaderBackground = headerBackBrush;
            // The same brush instance serves both states, so hovering over the header does not
            // change how it looks.
            expanderToDecorate.MouseOverHeaderBackground = headerBackBrush;
            
            expanderToDecorate.Image = expanderImage;
            // The argument itself is returned, already modified in place.
            return expanderToDecorate;
        }
    }
}
