/*
 * WCF contract for reading the service's current state and lock flag or waiting on a state;
 * sessions are allowed but not required.
 */
using System.ServiceModel;

namespace PelviMex.Koala.interfaces
	{
	[ServiceContract( SessionMode = SessionMode.Allowed )]
	public interface IKoalaQueryServiceState
		{
		[OperationContract]
		KoalaServiceState GetCurrentState();

		[OperationContract]
		bool IsKoalaLockSet();

		[OperationContract]
		void WaitForState( KoalaServiceState desiredState );
		}

	public enum KoalaServiceState
		{
		Initializing = 0,
		Enumerating = 1,
		RealtimeStarted = 2,
		DiagnosticsRunning = 3
		}
	}
