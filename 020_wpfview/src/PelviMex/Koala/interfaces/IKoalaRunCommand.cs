/*
 * Session-required WCF contract for commanding the application remotely: exit, run diagnostics,
 * show pages, run tools and set main window visibility.
 */
using System.ServiceModel;

namespace PelviMex.Koala.interfaces
	{
	[ServiceContract( SessionMode = SessionMode.Required )]
	public interface IKoalaRunCommand
		{
		/// <summary>
		/// One-way and terminating, so the caller gets no reply and the session ends with this
		/// call.
		/// </summary>
		[OperationContract( IsOneWay = true, IsTerminating = true )]
		void RequestAppExit();

		[OperationContract]
		bool RunDiagnosticScript( string diagnostics, out string[] unrecognizedKeys, out string[] skippedTestKeys );

		[OperationContract]
		bool ShowUiPage( string pageName );

		[OperationContract]
		bool RunTool( string tool );

		[OperationContract]
		void SetMainWindowVisibility( bool visible );
		}
	}
