using System.Collections.Generic;
using PelviMex.AddOn;
using PelviMex.AddOn.Text;
using PelviMex.View;

namespace PelviMex.Utilities.AddOn.Text
{
    /// <summary>
    /// A stock implementation of a list with numbered items.
    /// </summary>
    public class List2 : IList2
    {
        private IEnumerable<IParagraph2> items = new List<IParagraph2>();
        /// <summary>
        /// The items of the list.
        /// </summary>
        public IEnumerable<IParagraph2> Items
        {
            get
            {
                return items;
            }
            set
            {
                items = value;
            }
        }

        /// <summary>
        /// Wether the list should be displayed with numbers or without.
        /// </summary>
        public bool IsNumbered
        {
            get; set;
        }
        private HorizontalPlacement horizontalPlacement;
        /// <summary>
        /// Aligns the position of the UI element.
        /// </summary>
        public HorizontalPlacement HorizontalPlacement
        {
            get
            {
                return horizontalPlacement;
            }
            set
            {
                horizontalPlacement = value;
            }
        }
        /// <summary>
        /// Relative margin of a UI element.
        /// </summary>
        public IMargin Margin
        {
            get;
            set;
        }
    }
}
