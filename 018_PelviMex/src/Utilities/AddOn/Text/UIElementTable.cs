/*
 * Table of UI element rows with optional nested tables, a label, placement and margin; it starts
 * centered with an empty row list.
 */
using System.Collections.Generic;
using System.Linq;
using PelviMex.AddOn;
using PelviMex.AddOn.Text;
using PelviMex.View;

namespace PelviMex.Utilities.AddOn.Text
{
    public class UIElementTable : IUIElementTable
    {
        protected List<IUIElement[]> rows = new List<IUIElement[]>();

        public UIElementTable()
        {
            HorizontalPlacement = HorizontalPlacement.Center;
        }

        public IEnumerable<IUIElement[]> Rows
        {
            get { return rows; }
            // Copies the given rows into a new list, so later changes to the source are not seen;
            // a null value makes ToList throw ArgumentNullException.
            set { rows = value.ToList(); }
        }

        public IEnumerable<IUIElementTable> SubTables
        {
            // Null until set.
            get;
            set;
        }

        public HorizontalPlacement HorizontalPlacement
        {
            get;
            set;
        }

        public IMargin Margin
        {
            get;
            set;
        }

        public string Label
        {
            get;
            set;
        }
    }
}
