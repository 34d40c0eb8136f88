/*
 * Wraps a named system mutex used to tell whether another holder of the name already exists. Lock
 * creates and owns the mutex only when no mutex of that name exists yet, and UnLock releases it if
 * it was created here and then closes the handle.
 */
using System;
using System.Security.AccessControl;
using System.Threading;

namespace appupdatercore.utility
{
    public class NamedMutex
    {
        private string m_MutexName = "";
        private Mutex mute;
        private bool mutexWasCreated = false;

        public bool Lock(String n)
        {
            bool firstTime = false;

            m_MutexName = n;

            try
            {
                // If the mutex already exists, or this process may not open it, another holder has
                // the name and Lock returns false.
                mute = Mutex.OpenExisting(m_MutexName);
            }
            catch (WaitHandleCannotBeOpenedException)
            {
                firstTime = true;
            }
            catch (UnauthorizedAccessException)
            {
            }

            if (firstTime)
            {
                MutexSecurity ms = new System.Security.AccessControl.MutexSecurity();
                // The mutex is created already owned, and mutexWasCreated becomes true only when
                // this call actually created it.
                mute = new Mutex(true, m_MutexName, out mutexWasCreated, ms);
            }

            return mutexWasCreated;
        }

        public void UnLock()
        {
            // Only a mutex created here is owned, and ReleaseMutex throws on a thread that does
            // not own it, so UnLock must run on the thread that called Lock.
            if (mutexWasCreated)
            {
                mute.ReleaseMutex();
            }

            if (mute != null)
            {
                mute.Close();
            }

            mutexWasCreated = false;
            mute = null;
        }

    }
}
