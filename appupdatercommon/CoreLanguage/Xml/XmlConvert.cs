namespace appupdatercommon.CoreLanguage.Xml
{
    public static class XmlConvert
    {
        /// <summary>Whether the character may stand in XML 1.0 text.</summary>
        public static bool IsXmlChar(char c)
        {
            return System.Xml.XmlConvert.IsXmlChar(c);
        }
    }
}
