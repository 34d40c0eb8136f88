/*
 * Declares paragraphs as a collection of spans plus a settable margin; IParagraph2 is also a UI
 * element.
 */
using PelviMex.View;
using System.Collections.Generic;


namespace PelviMex.AddOn.Text
{
   public interface IParagraph
   {
      ICollection<ISpan> Spans { get; }
      IMargin Margin { get; set; }
   }

   public interface IParagraph2 : IUIElement
   {
       ICollection<ISpan> Spans { get; }
       IMargin Margin { get; set; }
   }
}
