using PelviMex.AddOn.Text;


namespace PelviMex.AddOn.Text
{
   /// <summary>
   /// A convenience interface for the general legacy design that has an initial display that is
   /// larger than a simple iteration of paragraphs which combined would make up a full "summary"
   /// of some functionality.
   /// 
   /// As designed: Floater floats to (left) in a word-wrapping manner to the left of Paragraph,
   /// which follows naturally.  If there are more words after Paragraph finishes they
   /// do not wrap around the Floater hence the name floater in the sense that it floats in the top
   /// left and the paragraph is sized to fit to the right.
   /// </summary>
   public interface IParagraphWithFloater: IUIElement
   {
      IUIElement   Floater { get; }
      IParagraph   Paragraph { get; }
   }

   public interface IWrappingParagraph : IUIElement
   {
       IUIElement Floater { get; }
       IParagraph2 Paragraph { get; }
   }
}
