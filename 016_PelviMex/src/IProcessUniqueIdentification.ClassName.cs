/*
 * Adds ClassName, a name string, to the partial IProcessUniqueIdentification interface.
 */
namespace PelviMex
{
   public partial interface IProcessUniqueIdentification
   {
      string ClassName { get; }
   }
}
