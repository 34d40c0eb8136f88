/*
 * Declares a service for cached blue screen records: their ids, task creation from parameters, and
 * updating.
 */
using System.Collections.Generic;


namespace PelviMex.SystemInformation
{
   public interface IBlueScreens
   {
      IEnumerable<IBsod> CachedBSODs();
      ITask CreateTaskFromParameters(string type, string key, string label, string content);
      string GetBsodId(IBsod bsod);

      void Update();
   }
}
