namespace HTMLConverter
{
    /// <summary>
    /// The token kinds produced by the HTML lexical analyzer.
    /// </summary>
    internal enum HtmlTokenType
    {
        OpeningTagStart,
        ClosingTagStart,
        TagEnd,
        EmptyTagEnd,
        EqualSign,
        Name,
        Atom,
        Text,
        Comment,   // Comment characters (opening or closing) recognized
        EOF        // End of file
    }

}
