/*
 * Declares a UI element whose content is a collection of paragraphs.
 */
using System.Collections.Generic;


namespace PelviMex.AddOn.Text
{
   public interface IBlock: IUIElement
   {
      ICollection<IParagraph> Paragraphs { get; }
   }
}
