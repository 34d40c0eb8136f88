/*
 * Declares two list elements, one with IParagraph items and one with IParagraph2 items, each
 * flagged as numbered or not.
 */
using System.Collections.Generic;


namespace PelviMex.AddOn.Text
{
   public interface IList: IUIElement
   {
      IEnumerable<IParagraph> Items {get;}
      bool     IsNumbered {get;}
   }

   public interface IList2 : IUIElement
   {
       IEnumerable<IParagraph2> Items { get; }
       bool IsNumbered { get; }
   }
}
