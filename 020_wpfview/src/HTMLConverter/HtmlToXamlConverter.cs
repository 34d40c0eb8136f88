/*
 * Converts simple message HTML into XAML text in a single pass over regex tokens. A stack tracks
 * what is open: a Paragraph at the bottom with inline elements above it. Text, br and inline tags
 * open a Paragraph when none is open. Each div or p closes everything first and then opens a new
 * Paragraph. Any HTML-encoded text is decoded and then XML-escaped. A final CloseParagraph closes
 * whatever is still open before the root element.
 */
using System.Collections.Generic;
using System.Net;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;

namespace HTMLConverter
{
    /// <summary>
    /// Turns the simple HTML of messages (div and p blocks; b, strong, i, em, u, span, a and font inlines; br; the
    /// style properties font-weight, font-size and color) into the XAML of a Section or FlowDocument. Other tags are
    /// left out, their text kept.
    /// </summary>
    public static class HtmlToXamlConverter
    {
        private const string XamlNamespace = "http://schemas.microsoft.com/winfx/2006/xaml/presentation";
        /// <summary>
        /// Group 1 is the closing slash, group 2 the tag name, group 3 the attributes and group 4
        /// plain text. A comment matches with empty groups, so it reaches no branch below and is
        /// dropped. A trailing "/&gt;" is consumed without being recorded.
        /// </summary>
        private static readonly Regex Token = new Regex(@"<(/?)(\w+)([^>]*?)/?>|<!--.*?-->|([^<]+)", RegexOptions.Singleline);
        /// <summary>
        /// Reads only the first style attribute, quoted with either single or double quotes.
        /// </summary>
        private static readonly Regex Style = new Regex(@"style\s*=\s*[""']([^""']*)[""']", RegexOptions.IgnoreCase);
        private static readonly Dictionary<string, string> Inlines = new Dictionary<string, string>
        {
            { "b", "Bold" }, { "strong", "Bold" }, { "i", "Italic" }, { "em", "Italic" }, { "u", "Underline" },
            { "span", "Span" }, { "a", "Span" }, { "font", "Span" }
        };

        public static string ConvertHtmlToXaml(string htmlString, bool asFlowDocument)
        {
            string root = asFlowDocument ? "FlowDocument" : "Section";
            StringBuilder xaml = new StringBuilder("<" + root + " xmlns=\"" + XamlNamespace + "\">");
            // When the stack is non-empty, its bottom entry is always "Paragraph".
            Stack<string> open = new Stack<string>();
            foreach (Match token in Token.Matches(htmlString ?? ""))
            {
                string tag = token.Groups[2].Value.ToLowerInvariant();
                bool closing = token.Groups[1].Value == "/";
                if (token.Groups[4].Success)
                {
                    OpenParagraph(xaml, open, "");
                    // "a &amp; b" is decoded to "a & b" and then escaped back to "a &amp; b", so
                    // both encoded and raw ampersands end up as valid XML.
                    xaml.Append(SecurityElement.Escape(WebUtility.HtmlDecode(token.Groups[4].Value)));
                }
                else if (tag == "div" || tag == "p")
                {
                    // Any block tag, opening or closing, first closes every open inline and the
                    // paragraph. Only an opening tag then starts a new Paragraph with the tag's
                    // style.
                    CloseParagraph(xaml, open);
                    if (!closing)
                    {
                        OpenParagraph(xaml, open, Attributes(token.Groups[3].Value));
                    }
                }
                else if (tag == "br")
                {
                    OpenParagraph(xaml, open, "");
                    xaml.Append("<LineBreak/>");
                }
                else if (Inlines.ContainsKey(tag))
                {
                    string element = Inlines[tag];
                    if (!closing)
                    {
                        OpenParagraph(xaml, open, "");
                        // The mapped element is written with its style attributes and pushed onto
                        // the stack, so a later closing tag or CloseParagraph can close it.
                        xaml.Append("<" + element + Attributes(token.Groups[3].Value) + ">");
                        open.Push(element);
                    }
                    else if (open.Count > 0 && open.Peek() == element)
                    {
                        xaml.Append("</" + open.Pop() + ">");
                    }
                }
            }
            CloseParagraph(xaml, open);
            return xaml.Append("</" + root + ">").ToString();
        }

        private static void OpenParagraph(StringBuilder xaml, Stack<string> open, string attributes)
        {
            // The attributes apply only when a new Paragraph is opened; if one is already open,
            // they are dropped.
            if (open.Count == 0)
            {
                xaml.Append("<Paragraph" + attributes + ">");
                open.Push("Paragraph");
            }
        }

        private static void CloseParagraph(StringBuilder xaml, Stack<string> open)
        {
            while (open.Count > 0)
            {
                xaml.Append("</" + open.Pop() + ">");
            }
        }

        private static string Attributes(string htmlAttributes)
        {
            Match style = Style.Match(htmlAttributes);
            StringBuilder attributes = new StringBuilder();
            // style="font-weight: bold; color:red" gives FontWeight="bold" Foreground="red".
            // Properties not named in the switch are dropped.
            foreach (string property in style.Success ? style.Groups[1].Value.Split(';') : new string[0])
            {
                string[] pair = property.Split(':');
                // A property that doesn't split into exactly one name and one value, for example
                // "color" with no colon, gets an empty value.
                string value = pair.Length == 2 ? SecurityElement.Escape(pair[1].Trim()) : "";
                switch (pair[0].Trim().ToLowerInvariant())
                {
                    case "font-weight": attributes.Append(" FontWeight=\"" + value + "\""); break;
                    case "font-size": attributes.Append(" FontSize=\"" + value + "\""); break;
                    case "color": attributes.Append(" Foreground=\"" + value + "\""); break;
                }
            }
            return attributes.ToString();
        }
    }
}
