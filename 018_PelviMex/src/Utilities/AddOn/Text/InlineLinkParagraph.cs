using System.Collections.Generic;
using System.Linq;
using PelviMex.Actions;
using PelviMex.AddOn;
using PelviMex.AddOn.Text;
using PelviMex.View;

namespace PelviMex.Utilities.AddOn.Text
{
    /// <summary>
    /// A stock implementation of an embedded paragraph with one embedded link.
    /// </summary>
    public class InlineLinkParagraph : ParagraphBase
    {
        /// <summary>
        /// Constructs a paragraph with one embedded link.
        /// </summary>
        /// <param name="text">Text block with link text marked by underscores ("_some link_"),
        /// beginning characters which are interpreted as format-directives ('@') are
        /// made visible by a preceding inverted exclamation mark ('¡@').</param>
        /// <param name="action">The action the link in the text block is representing.</param>
        /// <param name="trackingName">
        /// Name that should be used for tracking the Link for their corresponding action.
        /// </param>
        public InlineLinkParagraph(string text, IAction action, string trackingName)
        {
            spans.AddRange(GetSpans(text));
            var index = 0;
            foreach (
                var span in
                    Spans.Cast<Span>().Where(s => s.FontStyles.Contains(FontStyle.Hyperlink)))
            {
                span.Action = action;
                span.Name = trackingName + (index > 0 ? index.ToString() : "");
                index++;
            }
        }

        /// <summary>
        /// Constructs a paragraph with one embedded link.
        /// </summary>
        /// <param name="text">Text block with link text marked by underscores ("_some link_"),
        /// beginning characters which are interpreted as format-directives ('@') are
        /// made visible by a preceding inverted exclamation mark ('¡@').</param>
        /// <param name="action">The action the link in the text block is representing.</param>
        /// <param name="trackingName">
        /// Name that should be used for tracking the Link for their corresponding action.
        /// </param>
        /// <param name="color">Color of the text in the paragraph, excluding the link.</param>
        public InlineLinkParagraph(string text, IAction action, string trackingName, Color color)
            : this(text, action, trackingName)
        {
            foreach (var span in Spans.Cast<Span>().Where(s => !s.FontStyles.Contains(FontStyle.Hyperlink)))
            {
                span.Color = color;
            }
        }

        /// <summary>
        /// Constructs a paragraph with one embedded link.
        /// </summary>
        /// <param name="text">Text block with link text marked by underscores ("_some link_"),
        /// beginning characters which are interpreted as format-directives ('@') are
        /// made visible by a preceding inverted exclamation mark ('¡@').</param>
        /// <param name="action">The action the link in the text block is representing.</param>
        /// <param name="trackingName">
        /// Name that should be used for tracking the Link for their corresponding action.
        /// </param>
        /// <param name="fontSize">The font size to be used by the text in the paragraph.</param>
        public InlineLinkParagraph(string text, IAction action, string trackingName, FontSize fontSize)
            : this(text, action, trackingName)
        {
            foreach (var span in Spans)
            {
                ((Span)span).FontSize = fontSize;
            }
        }

        /// <summary>
        /// Constructs a paragraph with one embedded link.
        /// </summary>
        /// <param name="text">Text block with link text marked by underscores ("_some link_"),
        /// beginning characters which are interpreted as format-directives ('@') are
        /// made visible by a preceding inverted exclamation mark ('¡@').</param>
        /// <param name="action">The action the link in the text block is representing.</param>
        /// <param name="trackingName">
        /// Name that should be used for tracking the Link for their corresponding action.
        /// </param>
        /// <param name="fontSize">The font size to be used by the text in the paragraph.</param>
        /// <param name="color">Color of the text in the paragraph, excluding the link.</param>
        [TypeDefinition("Paragraph with one embedded link")]
        public InlineLinkParagraph(string text, IAction action, string trackingName, FontSize fontSize, Color color)
            : this(text, action, trackingName)
        {
            foreach (Span span in Spans)
            {
                span.FontSize = fontSize;
                if (!span.FontStyles.Contains(FontStyle.Hyperlink))
                {
                    span.Color = color;
                }
            }
        }

        /// <summary>
        /// Constructs a paragraph with multiple embedded links.
        /// </summary>
        /// <param name="text">Text block with link text marked by underscores ("_some link_"),
        /// beginning characters which are interpreted as format-directives ('@') are
        /// made visible by a preceding inverted exclamation mark ('¡@').</param>
        /// <param name="actions">Dictionary containing an action object for every link in the code,
        /// indexed by unique keys which are referred to by the link text markup.</param>
        public InlineLinkParagraph(string text, Dictionary<string, IAction> actions)
        {
            spans.AddRange(GetSpans(text));
            foreach (var span in Spans.Cast<Span>().Where(s => s.FontStyles.Contains(FontStyle.Hyperlink)))
            {
                IAction action;
                if (actions.TryGetValue(span.Name, out action))
                {
                    span.Action = action;
                }
            }
        }

        /// <summary>
        /// Constructs a paragraph with multiple embedded links.
        /// </summary>
        /// <param name="text">Text block with link text marked by underscores ("_some link_"),
        /// beginning characters which are interpreted as format-directives ('@') are
        /// made visible by a preceding inverted exclamation mark ('¡@').</param>
        /// <param name="actions">Dictionary containing an action object for every link in the code,
        /// indexed by unique keys which are referred to by the link text markup.</param>
        /// <param name="color">Color of the text in the paragraph, excluding the link.</param>
        [TypeDefinition("Paragraph with multiple embedded links")]
        public InlineLinkParagraph(string text, Dictionary<string, IAction> actions, Color color)
            : this(text, actions)
        {
            foreach (var span in Spans.Cast<Span>().Where(s => !s.FontStyles.Contains(FontStyle.Hyperlink)))
            {
                span.Color = color;
            }
        }
    }
}
