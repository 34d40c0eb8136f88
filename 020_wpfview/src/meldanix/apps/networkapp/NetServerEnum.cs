/*
 * Runs the native workstation enumeration on a background thread and reports through events:
 * AddedWorkstation for each workstation, carrying the caller's state, then Finished.
 */
using System;
using System.Threading;
using meldanix.apps.networkapp.NativeMethods;

namespace meldanix.apps.networkapp
{
    public delegate void NetServerEnumEventHandler(object sender, NetServerEnumEventArgs e);

    public class NetServerEnumEventArgs : EventArgs
    {
        public NativeNetworkingMethods.Workstation Workstation { get; set; }
        /// <summary>What the caller handed to EnumerateWorkstations.</summary>
        public object UserState { get; set; }
    }

    /// <summary>Finds the computers on the network in the background: one AddedWorkstation each, then Finished.</summary>
    public class NetServerEnum
    {
        public event NetServerEnumEventHandler AddedWorkstation;
        public event EventHandler Finished;

        public bool IsRunning { get; private set; }

        /// <summary>Starts the search; false when one is already running.</summary>
        public bool EnumerateWorkstations(object userState)
        {
            // IsRunning turns away a second start until the thread clears it.
            if (IsRunning)
            {
                return false;
            }
            IsRunning = true;
            // A background thread does not keep the process alive on exit.
            new Thread(() =>
            {
                try
                {
                    foreach (NativeNetworkingMethods.Workstation workstation in NativeNetworkingMethods.GetWorkstations())
                    {
                        // The events fire on the background thread, so handlers that touch the UI
                        // must marshal to its thread.
                        AddedWorkstation?.Invoke(this, new NetServerEnumEventArgs { Workstation = workstation, UserState = userState });
                    }
                }
                finally
                {
                    // The finally block clears IsRunning and raises Finished even if the
                    // enumeration throws.
                    IsRunning = false;
                    Finished?.Invoke(this, EventArgs.Empty);
                }
            }) { IsBackground = true }.Start();
            return true;
        }
    }
}
