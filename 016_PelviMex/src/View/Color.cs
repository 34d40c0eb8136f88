/*
 * RGB colour value compared component by component, with a parser for attribute text. Parse reads
 * each name="value" pair and keeps those named r, red, g, green, b or blue, in any case. Any
 * channel that is missing stays at 0. Values are used as parsed, with no clamping to a range.
 */
using System.Text.RegularExpressions;

namespace PelviMex.View
{
    public struct Color
    {
        public readonly int Red;
        public readonly int Green;
        public readonly int Blue;

        public Color(int red, int green, int blue)
        {
            Red = red;
            Green = green;
            Blue = blue;
        }

        public override bool Equals(object obj)
        {
            if( !(obj is Color) )
            {
                return false;
            }

            Color c = (Color) obj;

            return (c.Red == this.Red) && (c.Blue == this.Blue) && (c.Green == this.Green);

        }

        /// <summary>
        /// Adds up the component hashes, so equal colours hash the same; a permutation such as
        /// (1,2,3) and (3,2,1) also gets the same hash, 6.
        /// </summary>
        public override int GetHashCode()
        {
            return Red.GetHashCode()+Green.GetHashCode()+Blue.GetHashCode();
        }

        /// <summary>
        /// Example: the text r="255" green="128" gives Color(255, 128, 0), because blue is never
        /// matched.
        /// </summary>
        public static Color Parse(string attributes)
        {
            // A name starts with a letter and continues with letters or digits; the value sits in
            // double quotes and may be empty.
            Regex matchAttr = new Regex("(?<name>[A-Z][A-Z0-9]*)=\"(?<value>[^\"]*)\"", RegexOptions.IgnoreCase);

            int r = 0, g = 0, b = 0;

            MatchCollection attrs = matchAttr.Matches(attributes);

            foreach(Match a in attrs)
            {
                string value = a.Groups["value"].Value;
                switch(a.Groups["name"].Value.ToLowerInvariant())
                {
                    case "r":
                    case "red":
                        // A later pair overwrites an earlier one, so r="10" red="20" gives Red 20;
                        // int.Parse throws on an empty or non-numeric value.
                        r = int.Parse(value);
                        break;
                    case "g":
                    case "green":
                        g = int.Parse(value);
                        break;
                    case "b":
                    case "blue":
                        b = int.Parse(value);
                        break;
                    // Other attributes, such as a="1", are skipped.
                    default:
                        break;
                }
            }

            return new Color(r, g, b);

        }
    }
}
