namespace PelviMex.SystemInformation
{
   public interface IValue
   {
      string Text { get; }
   }
}
