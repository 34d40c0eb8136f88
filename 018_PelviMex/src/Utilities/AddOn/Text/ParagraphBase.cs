/*
 * Base for paragraphs that own their span list and parse the same inline tag markup into styled
 * spans. Derived constructors fill the protected spans list, usually through GetSpans. GetSpans
 * splits the text around paired tags, recurses into each tag's inner text, and applies the style
 * action that GetStyle builds from the tag name and attributes. Attribute values come from
 * ParseAttributes through GetName and GetSize, and GetText joins a paragraph's span text back
 * together.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using PelviMex.Actions;
using PelviMex.AddOn;
using PelviMex.AddOn.Text;
using PelviMex.View;

namespace PelviMex.Utilities.AddOn.Text
{
    public abstract class ParagraphBase : IParagraph2
    {
        /// <summary>
        /// Created once and never replaced; Spans hands out this same list, so anything added
        /// through Spans changes the paragraph directly.
        /// </summary>
        protected readonly List<ISpan> spans = new List<ISpan>();

        public ICollection<ISpan> Spans
        {
            get { return spans; }
        }

        public IMargin Margin
        {
            get;
            set;
        }

        /// <summary>
        /// Holds the enum's default value until it is set.
        /// </summary>
        public HorizontalPlacement HorizontalPlacement
        {
            get;
            set;
        }

        /// <summary>
        /// Example: "a&lt;u&gt;b&lt;/u&gt;" yields an unstyled "a" and an underlined "b". Empty
        /// sections disappear together with their tags, and unknown tags are dropped while their
        /// text is kept.
        /// </summary>
        protected static List<ISpan> GetSpans(string text)
        {
            List<ISpan> toReturn = new List<ISpan>();

            Regex sectionPattern = new Regex(@"<(?<tag>[A-Z][A-Z0-9]*)\b(?<attributes>[^>]*)>(?<text>.*?)</\1>", RegexOptions.IgnoreCase);

            MatchCollection matches = sectionPattern.Matches(text);
            int lastSpanEnd = 0;

            foreach (Match match in matches.Cast<Match>().Where(m => m.Success))
            {
                // add the piece before the opening tag
                if (lastSpanEnd < match.Index)
                {
                    toReturn.Add(new Span { Text = text.Substring(lastSpanEnd, match.Index - lastSpanEnd) });
                    lastSpanEnd = match.Index;
                }

                string section = match.Groups["text"].Value;
                if (!string.IsNullOrEmpty(section))
                {
                    Action<Span> handler = GetStyle(match.Groups["tag"].Value, match.Groups["attributes"].Value);

                    List<Span> spans = GetSpans(section).OfType<Span>().ToList();
                    foreach (Span span in spans)
                    {
                        if (handler != null)
                        {
                            handler(span);
                        }
                        toReturn.Add(span);
                    }
                }

                // Advances past the whole match, from the opening tag through the closing tag.
                lastSpanEnd += match.Length;
            }

            // collect the remainder of the string
            if (lastSpanEnd != text.Length)
            {
                toReturn.Add(new Span { Text = text.Substring(lastSpanEnd) });
            }

            return toReturn;
        }

        /// <summary>
        /// Here both a and u underline, but only a sets a Name, so only a tags carry a name for
        /// name-based lookups.
        /// </summary>
        protected static Action<Span> GetStyle(string tag, string attributes)
        {
            switch (tag.ToLowerInvariant())
            {
                case "a":
                    {
                        string name = GetName(attributes);
                        return span =>
                        {
                            span.AddFontStyle(FontStyle.Underline);
                            span.Name = name;
                        };
                    }

                case "b":
                case "bold":
                    return span => span.AddFontStyle(FontStyle.Bold);

                case "u":
                    return span => span.AddFontStyle(FontStyle.Underline);

                case "i":
                    return span => span.AddFontStyle(FontStyle.Italic);

                case "color":
                    {
                        // The raw attribute text, leading space included, is passed to Color.Parse
                        // once per section.
                        Color color = Color.Parse(attributes);
                        return span => span.Color = color;
                    }

                case "size":
                    {
                        FontSize size = GetSize(attributes);
                        return span => span.FontSize = size;
                    }

                default:
                    return null;
            }
        }

        /// <summary>
        /// The last name attribute wins, and a missing one gives an empty string.
        /// </summary>
        protected static string GetName(string attributes)
        {
            string name = "";

            ParseAttributes(attributes,
                (attName, attValue) =>
                {
                    if (attName.ToLowerInvariant() == "name")
                    {
                        name = attValue;
                    }
                });

            return name;
        }

        protected static void ParseAttributes(string attributes, Action<string, string> handler)
        {
            // Only double-quoted name="value" pairs are recognized; anything else in the attribute
            // text is ignored.
            Regex attributePattern = new Regex("(?<name>[A-Z][A-Z0-9]*)=\"(?<value>[^\"]*)\"",
                                               RegexOptions.IgnoreCase);
            foreach (Match match in attributePattern.Matches(attributes))
            {
                string attName = match.Groups["name"].Value;
                string attValue = match.Groups["value"].Value;
                handler(attName, attValue);
            }
        }

        /// <summary>
        /// Falls back to FontSize.Small; Enum.Parse ignores case and throws for a value that is
        /// neither a member name nor a number.
        /// </summary>
        protected static FontSize GetSize(string attributes)
        {
            FontSize size = FontSize.Small;
            ParseAttributes(attributes,
                            (name, value) =>
                            {
                                if (name.ToLowerInvariant() == "value")
                                {
                                    size = (FontSize)Enum.Parse(typeof(FontSize), value, true);
                                }
                            });
            return size;
        }

        /// <summary>
        /// Joins the span texts in order with nothing between them; a paragraph with no spans gives
        /// an empty string.
        /// </summary>
        public static string GetText(IParagraph2 paragraph)
        {
            return paragraph.Spans.Aggregate("", (current, span) => current + span.Text);
        }
    }
}
