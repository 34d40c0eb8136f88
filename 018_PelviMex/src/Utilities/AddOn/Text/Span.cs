/*
 * Styled run of text with a font size, a color, an ordered list of font styles, an optional action
 * and a name. FontStyle reads the first style in the list, and writing it replaces the whole list.
 * AddFontStyle appends instead, which is how nested markup stacks several styles on one span.
 */
using System;
using System.Collections.Generic;
using PelviMex.Actions;
using PelviMex.AddOn.Text;
using PelviMex.View;

namespace PelviMex.Utilities.AddOn.Text
{
    public class Span : ISpan
    {
        private readonly List<FontStyle> fontStyles = new List<FontStyle>();

        public Span()
        {
            // New spans start at FontSize.Small, with a color built from (0, 0, 0), and enabled.
            FontSize = FontSize.Small;
            Color = new Color(0, 0, 0);
            IsEnabled = true;
        }

        public Span(FontStyle fontStyle) : this()
        {
            AddFontStyle(fontStyle);
        }

        public void AddFontStyle(FontStyle fontStyle)
        {
            // Duplicates are kept, and nothing removes a single style.
            fontStyles.Add(fontStyle);
        }

        public FontSize FontSize
        {
            get;
            set;
        }

        public FontStyle FontStyle
        {
            // With Italic added and then Bold this returns Italic; with no styles it returns the
            // zero value of FontStyle.
            get { return fontStyles.Count == 0 ? 0 : fontStyles[0]; }
            set
            {
                fontStyles.Clear();
                fontStyles.Add(value);
            }
        }

        public IEnumerable<FontStyle> FontStyles
        {
            // Returns the underlying list itself, so it reflects later additions.
            get { return fontStyles;  }
        }

        public string Text
        {
            get;
            set;
        }

        public Color Color
        {
            get;
            set;
        }

        public IAction Action
        {
            get;
            set;
        }

        public bool IsEnabled
        {
            get;
            set;
        }

        public string Name
        {
            get;
            set;
        }

        public string ClassName
        {
            // Derived from the runtime type, so a subclass reports its own full name.
            get { return GetType().FullName; }
        }

        public string Id
        {
            get;
            set;
        }
    }
}
