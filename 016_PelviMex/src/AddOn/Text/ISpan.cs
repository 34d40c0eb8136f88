/*
 * Declares a styled run of text: its text, font style or styles, size, colour, action and enabled
 * state, under two identity contracts.
 */
using System.Collections.Generic;
using PelviMex.Actions;
using PelviMex.View;


namespace PelviMex.AddOn.Text
{
   public interface ISpan : IContextUniqueIdentification, IProcessUniqueIdentification
   {
      string Text { get; }
      FontStyle FontStyle { get; }

      IEnumerable<FontStyle> FontStyles { get; }
      FontSize FontSize { get; }
      Color Color { get; }

      IAction Action { get; }

      bool IsEnabled { get; }
   }
}
