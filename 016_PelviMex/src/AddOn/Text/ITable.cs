/*
 * Declares labelled tables built from rows of paragraph cells or UI element cells, each able to
 * nest sub-tables of its own kind.
 */
using System.Collections.Generic;


namespace PelviMex.AddOn.Text
{
   public interface ITable: IUIElement, ILabeled
   {
      IEnumerable<IParagraph[]> Rows { get; }
      IEnumerable<ITable> SubTables { get; }
   }

   public interface IUIElementTable: IUIElement, ILabeled
   {
      IEnumerable<IUIElement[]>   Rows { get; }
      IEnumerable<IUIElementTable> SubTables { get; }
   }
}
