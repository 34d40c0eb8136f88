using System.Diagnostics;
using System.Threading;
using PelviMex;
using meldanix;
using PelviMex.Koala.interfaces;
using meldanix.interfaces;

namespace wpfview.controllers.Koala
{
    /// <summary>
    /// KOALA state monitor.  Implements IKoalaQueryServiceState and provides the callback
    /// methods invoked by KOALA.
    /// </summary>
    internal class KoalaQueryServiceState : IKoalaQueryServiceState
    {
        private static readonly MeldanixLog LOG = MeldanixLog.GetLogger(typeof(KoalaQueryServiceState));
        private static volatile KoalaServiceState _currentState = KoalaServiceState.Initializing;

        //The timeout for WaitForState(), in seconds.
        private static int _timeoutSeconds = 600;

        /// <summary>
        /// Called to initialize this state monitor.  Upon initialization, it subscribes itself
        /// to certain events in the UI so it can update the current state of the CUI.
        /// </summary>
        public static void Initialize()
        {
            LOG.Debug("Initializing the KOALA query service state monitor");

            //Start in the enumerating state; switch to realtime started when the first realtime state is started
            _currentState = KoalaServiceState.Enumerating;
            if (SystemInformationRealTimeStarted.Instance.IfNotCompleteSubscribe(g =>
            {
                _currentState = KoalaServiceState.RealtimeStarted;
            }))
            {
                _currentState = KoalaServiceState.RealtimeStarted;
            }

            //Subscribe to script state changes
            Core.Instance.StateManager.ScriptRunningStateMachine.OnStateChanged += () =>
            {
                KoalaServiceState newState = Core.Instance.StateManager.ScriptRunningStateMachine.State ?
                    KoalaServiceState.DiagnosticsRunning :
                    KoalaServiceState.RealtimeStarted;
                _currentState = newState;
            };
        }

        #region KOALA Callbacks


        /// <summary>
        /// Callback implementation for KOALA.  Returns the state of the CUI.
        /// </summary>
        /// <returns>
        /// The current state of the CUI.
        /// </returns>
        public KoalaServiceState GetCurrentState()
        {
            LOG.Debug("Returning the current CUI state:  " + _currentState);
            return _currentState;
        }

        public bool IsKoalaLockSet()
        {
            bool isSet = MultiInstanceLock.CheckIfLocked(MultiInstanceLock.Keys.Koala);
            LOG.Debug("Returning KOALA lock status:  " + isSet);
            return isSet;
        }



        //Function:  Blocks the current thread until the desired state is reached.
        public void WaitForState(KoalaServiceState desiredState)
        {
            if (_currentState >= desiredState)
            {
                LOG.Debug("Desired CUI state has already been met.  Desired: " + desiredState + ", Current: " + _currentState);
                return;
            }

            MultiInstanceLock.SetLock(MultiInstanceLock.Keys.Koala, true);

            //Set a timeout
            Stopwatch sw = new Stopwatch();
            sw.Start();

            while(_currentState < desiredState && sw.Elapsed.TotalSeconds < _timeoutSeconds)
            {
                LOG.Debug("Waiting for state:  " + desiredState + ", current state:  " + _currentState);
                Thread.Sleep(1000);
            }

            MultiInstanceLock.SetLock(MultiInstanceLock.Keys.Koala, false);
        }

        #endregion

    }
}
