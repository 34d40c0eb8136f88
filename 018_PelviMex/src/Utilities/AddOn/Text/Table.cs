/*
 * Older table model holding rows of paragraph arrays, nested tables, a label, placement and
 * margin. Rows and SubTables start as empty lists, and their setters store whatever sequence is
 * given as is; Label and Margin stay null until set.
 */
using System;
using System.Collections.Generic;
using PelviMex.AddOn.Text;
using PelviMex.View;

namespace PelviMex.Utilities.AddOn.Text
{
    [Obsolete]
    public class Table : ITable
    {
        public IEnumerable<IParagraph[]> Rows
        {
            get { return rows; }
            set { rows = value; }
        }

        public IEnumerable<ITable> SubTables
        {
            get { return subTables; }
            set { subTables = value; }
        }

        public string Label
        {
            get; set;
        }

        public HorizontalPlacement HorizontalPlacement
        {
            get { return horizontalPlacement; }
            set { horizontalPlacement = value; }
        }

        public IMargin Margin
        {
            get;
            set;
        }

        private IEnumerable<IParagraph[]> rows = new List<IParagraph[]>();
        private IEnumerable<ITable> subTables = new List<ITable>();
        /// <summary>
        /// Holds the enum's default value until it is set.
        /// </summary>
        private HorizontalPlacement horizontalPlacement;
    }
}
