using System;
using System.Collections.Generic;
using zalnono;

namespace meldanix.models.script
{
    /// <summary>
    /// Tells the observers added before a script run ends of the script that ended; each is told once, and adds
    /// itself again to hear of the next run.
    /// </summary>
    public static class ScriptFinishedObserver
    {
        private static readonly List<Action<Script>> Observers = new List<Action<Script>>();

        public static void AddObserver(Action<Script> observer)
        {
            lock (Observers)
            {
                Observers.Add(observer);
            }
        }

        public static void ScriptFinished(Script script)
        {
            List<Action<Script>> observers;
            lock (Observers)
            {
                observers = new List<Action<Script>>(Observers);
                Observers.Clear();
            }
            foreach (Action<Script> observer in observers)
            {
                observer(script);
            }
        }
    }
}
