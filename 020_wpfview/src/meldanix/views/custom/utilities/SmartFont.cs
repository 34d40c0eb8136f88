using System;
using System.Drawing;

namespace meldanix.views.custom.utilities
{
    /// <summary>A WinForms font of the family at the given least size, larger where the system's message font is larger.</summary>
    public class SmartFont
    {
        public SmartFont(SmartFontSize size, SmartFontFamily family)
        {
            Font = new Font(family.ToString(), Math.Max((int)size / 10f, SystemFonts.MessageBoxFont.SizeInPoints));
        }

        public Font Font { get; private set; }
    }
}
