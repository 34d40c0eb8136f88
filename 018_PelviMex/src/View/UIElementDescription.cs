using System;

namespace PelviMex.View
{
    /// <summary>
    /// This is a simple implemenation of <code>IDescription</code> meant for internal use only.
    /// </summary>
    public class UIElementDescription : IDescription
    {
        public UIElementDescription(IDescriptionType type, string text)
        {
            Type = type;
            Text = text;
        }

        public IDescriptionType Type { get; private set; }
        public string Text { get; private set; }
    }
}
