using System.Collections.Generic;
using PelviMex.AddOn;
using PelviMex.View;

namespace PelviMex.Utilities.AddOn
{
    /// <summary>
    /// A simple implementation of the vertical panel. Vertical panels are arranger for other elements.
    /// 
    /// PelviMex will arrange the elements within <see cref="Rows"/> into a column. This column will then
    /// be positioned at the position given by the implementation of <c>IViewTemplate</c>.
    /// </summary>
    public class VerticalPanel : IVerticalPanel
    {
        /// <summary>
        /// The elements that should be displayed at this template.
        /// 
        /// The elements will be arranged in the order of this enumerable.
        /// </summary>
        public IEnumerable<IUIElement> Rows
        {
            get
            {
                return rows;
            }
            set
            {
                rows = value;
            }
        }

        private IEnumerable<IUIElement> rows = new List<IUIElement>();

        /// <summary>
        /// Aligns the position of the UI element.
        /// </summary>
        public HorizontalPlacement HorizontalPlacement { get; set; }
        /// <summary>
        /// Relative margin of a UI element.
        /// </summary>
        public IMargin Margin { get; set; }
    }
}
