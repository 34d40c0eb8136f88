namespace PelviMex
{
   public interface IProcessUniqueIdentification
   {
      string ClassName { get; }
   }
}
