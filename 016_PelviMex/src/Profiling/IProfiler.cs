namespace PelviMex.Profiling
{
   /// <summary>
   /// Profiling interface to dynamically enable performance profiling sessions
   /// </summary>
   public interface IProfiler
   {
      bool IsEnabled {get;}

      void StartProfilingSession( );
      void StopProfilingSession( );
   }
}
