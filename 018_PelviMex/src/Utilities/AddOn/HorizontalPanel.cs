using System.Collections.Generic;
using PelviMex.AddOn;
using PelviMex.View;

namespace PelviMex.Utilities.AddOn
{
    /// <summary>
    /// Arranges the contents of its <see cref="Columns"/> side by side, in their order.
    /// </summary>
    public class HorizontalPanel : IHorizontalPanel
    {
        public IEnumerable<IPanelColumn> Columns { get; set; } = new List<IPanelColumn>();
        public HorizontalPlacement HorizontalPlacement { get; set; }
        public IMargin Margin { get; set; }
    }

    public class Column : IPanelColumn
    {
        public IUIElement Content { get; set; }
        public PanelUnitType Width { get; set; }
        public VerticalPlacement ContentPlacement { get; set; }
    }
}
