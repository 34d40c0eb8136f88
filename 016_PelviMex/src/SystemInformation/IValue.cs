/*
 * Declares the part of the value contract that exposes its text.
 */
namespace PelviMex.SystemInformation
{
   public partial interface IValue
   {
      string Text { get; }
   }
}
