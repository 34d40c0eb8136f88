/*
 * Older block of paragraphs with placement and margin, plus a factory that wraps a string in one
 * paragraph holding one span. Paragraphs starts as an empty list, and its setter replaces it with
 * the given collection.
 */
using System;
using System.Collections.Generic;
using PelviMex.AddOn.Text;
using PelviMex.View;

namespace PelviMex.Utilities.AddOn.Text
{
    [Obsolete]
    public class TextBlock : IBlock
    {
        public ICollection<IParagraph> Paragraphs
        {
            get { return paragraphs; }
            set { paragraphs = value; }
        }

        /// <summary>
        /// The text is not parsed for markup: it becomes one span with Span's defaults (Small size,
        /// color from (0, 0, 0), no font style), so any tags show up literally.
        /// </summary>
        public static IBlock GetSimpleTextBlock(string text)
        {
            return new TextBlock
                       {
                           Paragraphs = new List<IParagraph>
                                            {
                                                new Paragraph
                                                    {
                                                        Spans = new List<ISpan>
                                                                    {
                                                                        new Span
                                                                            {
                                                                                Text = text
                                                                            }
                                                                    }
                                                    }
                                            }
                       };
        }

        public HorizontalPlacement HorizontalPlacement
        {
            get { return horizontalPlacement; }
            set { horizontalPlacement = value; }
        }

        public IMargin Margin
        {
            get;
            set;
        }

        private ICollection<IParagraph> paragraphs = new List<IParagraph>();
        /// <summary>
        /// Holds the enum's default value until it is set.
        /// </summary>
        private HorizontalPlacement horizontalPlacement;
    }
}
