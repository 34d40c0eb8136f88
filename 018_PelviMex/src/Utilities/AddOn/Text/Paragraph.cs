/*
 * Turns a lightweight inline markup string into a paragraph of styled spans, and offers factory
 * methods for plain, bold, colored, sized and link paragraphs. GetSpans scans the text for paired
 * tags and recurses into each tag's inner text. For each tag, GetStyle returns a style action that
 * is applied to every span produced inside it. The link factories parse first through
 * GetSimpleParagraph, then walk the underlined spans to attach actions and tracking names. The
 * color, size and margin overloads post-process that same parsed result, and GetText flattens a
 * block back into its concatenated span text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using PelviMex.Actions;
using PelviMex.AddOn.Text;
using PelviMex.View;

namespace PelviMex.Utilities.AddOn.Text
{
    [Obsolete]
	public class Paragraph : IParagraph
	{
	    public Paragraph()
	    {
	        // The collection starts empty, so a paragraph created without an initializer still has
	        // a list that spans can be added to.
	        Spans = new List<ISpan>();
	    }

	    /// <summary>
	    /// Assigning replaces the whole collection; the factories below fill it with Span instances
	    /// only, which their casts to Span rely on.
	    /// </summary>
	    public ICollection<ISpan> Spans
	    {
            get;
	        set;
	    }

	    public IMargin Margin
	    {
	        get;
	        set;
	    }

	    public static IParagraph GetSimpleParagraph(string text)
		{
            // Parses the markup in text; the result has no margin.
            return new Paragraph { Spans = GetSpans(text) };
		}

        /// <summary>
        /// Literal text between tagged sections becomes an unstyled Span, and each tagged section
        /// is parsed recursively, its spans taking the tag's style. Example: "Hi
        /// &lt;b&gt;there&lt;/b&gt;!" has one match at index 3 of length 12, which gives "Hi ",
        /// then "there" with Bold, then the remainder "!" from index 15. An empty string yields an
        /// empty list, and a null string makes Regex.Matches throw.
        /// </summary>
        private static List<ISpan> GetSpans(string text)
        {
            List<ISpan> toReturn = new List<ISpan>();

            // Matches an opening tag whose name starts with a letter, its raw attribute text up to
            // '>', the shortest inner text, and a closing tag with the same name, compared
            // ignoring case. Without RegexOptions.Singleline '.' does not cross a newline, so a
            // section whose text holds a line break is not matched and stays literal.
            Regex sectionPattern = new Regex(@"<(?<tag>[A-Z][A-Z0-9]*)\b(?<attributes>[^>]*)>(?<text>.*?)</\1>", RegexOptions.IgnoreCase);

            MatchCollection matches = sectionPattern.Matches(text);
            // Index just past the last text already turned into spans; it only moves forward
            // because matches arrive in order of position.
            int lastSpanEnd = 0;

            // Matches returns only successful matches; the filter mainly narrows the element type
            // to Match.
            foreach (Match match in matches.Cast<Match>().Where(m => m.Success))
            {
                // add the piece before the opening tag
                if ( lastSpanEnd < match.Index )
                {
                    toReturn.Add(new Span { Text = text.Substring(lastSpanEnd, match.Index - lastSpanEnd) });
                    // Moves the cursor to the tag start so that adding the match length below
                    // lands just past the closing tag.
                    lastSpanEnd = match.Index;
                }

                string section = match.Groups["text"].Value;
                // An empty section such as "<b></b>" produces no span, yet the cursor still skips
                // its tags, so they vanish from the output.
                if (!string.IsNullOrEmpty(section))
                {
                    // The handler is built once per match, so attributes such as a link name or
                    // color are parsed a single time and shared by every span inside the section.
                    Action<Span> handler = GetStyle(match.Groups["tag"].Value, match.Groups["attributes"].Value);

                    // Nested tags are resolved first: for "<b>x<i>y</i></b>" the inner call
                    // returns "x" and italic "y", then the bold handler adds Bold to both, so "y"
                    // ends with styles Italic then Bold.
                    List<Span> spans = GetSpans(section).OfType<Span>().ToList();
                    foreach (Span span in spans)
                    {
                        // Unknown tag names give a null handler, so their inner spans are kept
                        // unstyled and only the tags are dropped.
                        if ( handler != null )
                        {
                            handler(span);
                        }
                        toReturn.Add(span);
                    }
                }

                // match.Length spans the opening tag, the inner text and the closing tag, so the
                // cursor lands on the first character after the closing tag.
                lastSpanEnd += match.Length;
            }

            // collect the remainder of the string
            if ( lastSpanEnd != text.Length )
            {
                // Text after the last match, or the whole string when nothing matched, becomes one
                // unstyled span.
                toReturn.Add(new Span { Text = text.Substring(lastSpanEnd) });
            }

            return toReturn;
        }

        /// <summary>
        /// Maps a tag name, ignoring case, to an action that styles a span, or to null for any
        /// other name.
        /// </summary>
        private static Action<Span> GetStyle(string tag, string attributes)
        {
            switch (tag.ToLowerInvariant())
            {
                // A link is underlined and named from its name attribute; the inline link
                // factories below find links by that underline and then overwrite or look up the
                // name.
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
                    return span => span.AddFontStyle(FontStyle.Bold | FontStyle.Italic);

                case "i":
                    return span => span.AddFontStyle(FontStyle.Italic);

                // The attribute text is handed to Color.Parse exactly as captured, including the
                // space that follows the tag name.
                case "color":
                    {
                        Color color = Color.Parse(attributes);
                        return span => span.Color = color;
                    }

                // Reads a value attribute such as <size value="Small">, falling back to
                // FontSize.Small when it is absent.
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
        /// Returns the value of the last name attribute, compared ignoring case, or an empty string
        /// when there is none, so a link's Name is never null after parsing.
        /// </summary>
        private static string GetName(string attributes)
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

        private static void ParseAttributes(string attributes, Action<string, string> handler)
        {
            // Recognizes only name="value" pairs with a double-quoted value; other attribute forms
            // are skipped without error.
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
        /// Enum.Parse ignores case here and throws ArgumentException for a value that is neither a
        /// FontSize member name nor a number.
        /// </summary>
        private static FontSize GetSize(string attributes)
        {
            FontSize size = FontSize.Small;
            ParseAttributes(attributes,
                            (name, value) =>
                                {
                                    if (name.ToLowerInvariant() == "value")
                                    {
                                        size = (FontSize) Enum.Parse(typeof (FontSize), value, true);
                                    }
                                });
            return size;
        }

        /// <summary>
        /// Parses the text as usual, then sets the margin on the result.
        /// </summary>
        public static IParagraph GetSimpleParagraph(string text, IMargin margin)
        {
            IParagraph toBeReturned = GetSimpleParagraph(text);

            toBeReturned.Margin = margin;

            return toBeReturned;
        }

        /// <summary>
        /// The color is forced onto every parsed span and overrides any color tag inside the text.
        /// </summary>
        public static IParagraph GetSimpleParagraph(string text, Color color)
        {
            IParagraph paragraph = GetSimpleParagraph(text);
            foreach(var span in paragraph.Spans)
                ((Span)span).Color = color;

            return paragraph;
        }

        /// <summary>
        /// Overrides both color and size on every span, including values from color or size tags,
        /// while font styles from tags are kept.
        /// </summary>
        public static IParagraph GetSimpleParagraph(string text, Color color, FontSize fontSize)
        {
            IParagraph paragraph = GetSimpleParagraph(text);
            foreach(Span one in paragraph.Spans)
            {
                one.Color = color;
                one.FontSize = fontSize;
            }

            return paragraph;
        }

        /// <summary>
        /// The text is not parsed, so any markup stays as literal characters inside one bold span.
        /// </summary>
        public static IParagraph GetSimpleBoldParagraph(string text)
        {
            return new Paragraph()
                       {
                           Spans = new List<ISpan>()
                                       {
                                           new Span(FontStyle.Bold)
                                               {
                                                   Text = text
                                               }
                                       }
                       };
        }

        public static IParagraph GetSimpleBoldParagraph(string text, Color color)
        {
            return new Paragraph()
            {
                Spans = new List<ISpan>()
                                       {
                                           new Span(FontStyle.Bold)
                                               {
                                                   Text = text,
                                                   Color = color
                                               }
                                       }
            };
        }

        public static IParagraph GetSimpleBoldParagraph(string text, Color color, FontSize fontSize)
        {
            return new Paragraph()
            {
                Spans = new List<ISpan>()
                          {
                              new Span(FontStyle.Bold)
                                  {
                                      Text = text,
                                      Color = color,
                                      FontSize = fontSize
                                  }
                          }
            };
        }

        /// <summary>
        /// The only bold overload that also sets a margin; it still keeps the text unparsed in a
        /// single span.
        /// </summary>
        public static IParagraph GetSimpleBoldParagraph(string text, Color color, FontSize fontSize, IMargin margin)
        {
            return new Paragraph()
            {
                Spans = new List<ISpan>()
                          {
                              new Span(FontStyle.Bold)
                                  {
                                      Text = text,
                                      Color = color,
                                      FontSize = fontSize
                                  }
                          },
                Margin = margin
            };
        }

        /// <summary>
        /// Delegates with an empty tracking name.
        /// </summary>
        public static IParagraph GetSimpleLinkParagraph(string text, IAction action)
        {
            return GetSimpleLinkParagraph(text, action, "");
        }

        /// <summary>
        /// The whole text becomes one underlined span carrying the action; markup is not parsed.
        /// </summary>
        public static IParagraph GetSimpleLinkParagraph(string text, IAction action, string trackingName)
        {
            return new Paragraph()
            {
                Spans = new List<ISpan>()
                          {
                              new Span(FontStyle.Underline)
                                  {
                                      Text = text,
                                      Action = action,
                                      Name = trackingName
                                  }
                          }
            };
        }

        /// <summary>
        /// Wires the links as the three-argument overload does, then colors only the spans that are
        /// not underlined, so link spans keep their own color.
        /// </summary>
        public static IParagraph GetSimpleInlineLinkParagraph(string text, IAction action, string trackingName, Color color)
        {
            var paragraph = GetSimpleInlineLinkParagraph(text, action, trackingName);

            foreach (Span span in paragraph.Spans.Cast<Span>().Where(s => !s.FontStyles.Contains(FontStyle.Underline)))
            {
                span.Color = color;
            }

            return paragraph;
        }

        /// <summary>
        /// Delegates with the fixed tracking name "ScriptletHyperlink".
        /// </summary>
        [Obsolete]
        public static IParagraph GetSimpleInlineLinkParagraph(string text, IAction action, Color color)
        {
            return GetSimpleInlineLinkParagraph(text, action, "ScriptletHyperlink", color);
        }

        /// <summary>
        /// Sets the font size on every span, links and plain text alike; the foreach casts each
        /// ISpan to Span.
        /// </summary>
        public static IParagraph GetSimpleInlineLinkParagraph(string text, IAction action, string trackingName, FontSize fontSize)
        {
            var paragraph = GetSimpleInlineLinkParagraph(text, action, trackingName);

            foreach (Span span in paragraph.Spans)
            {
                span.FontSize = fontSize;
            }

            return paragraph;
        }

        /// <summary>
        /// Goes through the margin overload, then applies size and color to every span, links
        /// included, unlike the color-only overload.
        /// </summary>
        public static IParagraph GetSimpleInlineLinkParagraph(string text, IAction action, string trackingName, FontSize fontSize, IMargin margin, Color color)
        {
            var paragraph = GetSimpleInlineLinkParagraph(text, action, trackingName, margin);
            foreach (var span in paragraph.Spans.Cast<Span>())
            {
                span.FontSize = fontSize;
                span.Color = color;
            }

            return paragraph;
        }

        /// <summary>
        /// Same as the overload above but without the color change.
        /// </summary>
        public static IParagraph GetSimpleInlineLinkParagraph(string text, IAction action, string trackingName, FontSize fontSize, IMargin margin)
        {
            var paragraph = GetSimpleInlineLinkParagraph(text, action, trackingName, margin);
            foreach (var span in paragraph.Spans)
            {
                ((Span)span).FontSize = fontSize;
            }

            return paragraph;
        }

        /// <summary>
        /// Wires the links, then sets the margin on the parsed paragraph.
        /// </summary>
        public static IParagraph GetSimpleInlineLinkParagraph(string text, IAction action, string trackingName, IMargin margin)
        {
            var paragraph = GetSimpleInlineLinkParagraph(text, action, trackingName);
            paragraph.Margin = margin;

            return paragraph;
        }
        /// <summary>
        /// Gives every underlined span the same action and a numbered tracking name, replacing any
        /// name taken from the a tag.
        /// </summary>
        public static IParagraph GetSimpleInlineLinkParagraph(string text, IAction action, string trackingName)
        {
            var paragraph = GetSimpleParagraph(text);
            int originalCount = 0;

            foreach (var span in paragraph.Spans.Cast<Span>().Where(s => s.FontStyles.Contains(FontStyle.Underline)))
            {
                span.Action = action;
                // The first link keeps trackingName unchanged and later ones get a counter
                // appended: with "Help" and three links the names are "Help", "Help1" and "Help2".
                // An a tag whose text holds nested tags yields several spans, and each one gets
                // its own number.
                span.Name = trackingName + (originalCount > 0 ? originalCount.ToString() : "");
                originalCount++;
            }

            return paragraph;
        }

        /// <summary>
        /// Maps the links by name, then sets the margin.
        /// </summary>
        public static IParagraph GetSimpleInlineLinkParagraph(string text, Dictionary<string, IAction> actions, IMargin margin)
        {
            var paragraph = GetSimpleInlineLinkParagraph(text, actions);
            paragraph.Margin = margin;

            return paragraph;
        }
        /// <summary>
        /// Each underlined span whose name, taken from its a tag's name attribute, is a key in
        /// actions gets that action; links without an entry keep their Action unchanged.
        /// </summary>
        public static IParagraph GetSimpleInlineLinkParagraph(string text, Dictionary<string, IAction> actions)
        {
            var paragraph = GetSimpleParagraph(text);

            foreach (var span in paragraph.Spans.Cast<Span>().Where(s => s.FontStyles.Contains( FontStyle.Underline)))
            {
                IAction action;
                // The lookup uses the dictionary's own key comparer, so case matters unless the
                // caller built the dictionary with a case-insensitive comparer.
                if ( actions.TryGetValue(span.Name, out action) )
                {
                    span.Action = action;                    
                }
            }

            return paragraph;
        }

        /// <summary>
        /// Delegates to the three-argument overload with the fixed tracking name
        /// "ScriptletHyperlink".
        /// </summary>
        [Obsolete]
        public static IParagraph GetSimpleInlineLinkParagraph(string text, IAction action)
        {
            return GetSimpleInlineLinkParagraph(text, action, "ScriptletHyperlink");
        }

		/// <summary>
		/// Concatenates the text of all spans of all paragraphs in order, with no separator between
		/// paragraphs; an empty block gives an empty string.
		/// </summary>
		public static string GetText(IBlock block)
		{
			return block.Paragraphs
				.SelectMany(para => para.Spans)
				.Aggregate("", (current, span) => current + span.Text);
		}
	}
}
