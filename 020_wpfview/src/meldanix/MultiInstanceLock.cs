using System.Threading;

namespace meldanix
{
    /// <summary>
    /// Locks that other processes of the program can see (a script run, a KOALA request in progress): each is a named
    /// event of the session, set while the lock is held.
    /// </summary>
    public static class MultiInstanceLock
    {
        public enum Keys
        {
            Koala,
            ScriptRun
        }

        private static EventWaitHandle Handle(Keys key)
        {
            return new EventWaitHandle(false, EventResetMode.ManualReset, "MeldanixLock." + key);
        }

        private static readonly EventWaitHandle[] Handles = { Handle(Keys.Koala), Handle(Keys.ScriptRun) };

        public static void SetLock(Keys key, bool locked)
        {
            if (locked)
            {
                Handles[(int)key].Set();
            }
            else
            {
                Handles[(int)key].Reset();
            }
        }

        public static bool CheckIfLocked(Keys key)
        {
            return Handles[(int)key].WaitOne(0);
        }
    }
}
