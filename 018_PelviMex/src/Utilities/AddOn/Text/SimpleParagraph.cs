/*
 * Concrete paragraph whose constructors parse marked-up text into spans through ParagraphBase,
 * then force a color, size or font style onto every resulting span. Each of these overloads chains
 * to the text-only constructor first, so the forced values always win over whatever tags set. The
 * link-only constructor skips parsing and builds a single underlined span.
 */
using System;
using System.Collections.Generic;
using PelviMex.Actions;
using PelviMex.AddOn;
using PelviMex.AddOn.Text;
using PelviMex.View;

namespace PelviMex.Utilities.AddOn.Text
{
    public class SimpleParagraph : ParagraphBase
    {
        public SimpleParagraph(string text)
        {
            spans.AddRange(GetSpans(text));
        }

        /// <summary>
        /// The color replaces any color tag's value on every span.
        /// </summary>
        public SimpleParagraph(string text, Color color) : this(text)
        {
            foreach (var span in Spans)
                ((Span)span).Color = color;
        }

        public SimpleParagraph(string text, Color color, FontSize fontSize)
            : this(text)
        {
            foreach (Span one in Spans)
            {
                one.Color = color;
                one.FontSize = fontSize;
            }
        }

        [TypeDefinition("Simple Paragraph")]
        public SimpleParagraph(string text, FontStyle style, Color color, FontSize fontSize)
            : this(text)
        {
            foreach (Span one in Spans)
            {
                // Setting FontStyle clears the span's style list, so the forced style replaces
                // styles that came from tags, including the underline on links.
                one.FontStyle = style;
                one.Color = color;
                one.FontSize = fontSize;
            }
        }

        public SimpleParagraph(string text, FontStyle style) : this(text)
        {
            foreach (var span in Spans)
                ((Span)span).FontStyle = style;
        }

        public SimpleParagraph(string text, FontStyle style, Color color) : this(text)
        {
            foreach (Span one in Spans)
            {
                one.FontStyle = style;
                one.Color = color;
            }
        }

        public SimpleParagraph(string text, FontStyle style, FontSize fontSize) : this(text)
        {
            foreach (Span one in Spans)
            {
                one.FontStyle = style;
                one.FontSize = fontSize;
            }
        }

        public SimpleParagraph(string text, FontSize fontSize) : this(text)
        {
            foreach (var span in Spans)
                ((Span)span).FontSize = fontSize;
        }

        /// <summary>
        /// Does not chain to the text constructor: the text is kept literally, markup included, as
        /// one underlined span carrying the action and tracking name.
        /// </summary>
        [TypeDefinition("Simple Link-only Paragraph")]
        public SimpleParagraph(string text, IAction action, string trackingName) 
        {
            spans.Add(new Span(FontStyle.Underline)
            {
                Text = text,
                Action = action,
                Name = trackingName
            });
        }
    }
}
