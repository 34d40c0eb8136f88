/*
 * Page shown while a script runs. It takes the script, its descriptions, devices and test run
 * specs, then is fed progress as a percentage, elapsed time, the current pass, messages and
 * interactive-test state. It can switch to the results page with an argument dictionary. Its WPF
 * Dispatcher lets callers on other threads move updates onto the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Threading;
using zalnono;
using meldanix.views.pages.testing.scriptrunning;

namespace wpfview.views.pages.testing.scriptrunning
	{
	internal interface IScriptRunningPage
		{
		Button CancelButton { get; }
		Dispatcher Dispatcher { get; }

		void AddScriptDescription( string description );
		void AddDescriptionToPanel( string description );
		void AddDeviceToPanel( Device device );
		/// <summary>
		/// testIndexInScript is the spec's position within the script.
		/// </summary>
		void AddTestRunSpecToPanel( TestRunSpec trs, bool alt, uint passes, TestRunSummaryDialog testRunSummaryDialog, uint testIndexInScript );
		void AddTestDataComplete();
		void PassScriptRef( Script script );
		void SetPercentComplete( uint percentComplete );
		uint GetPercentComplete();
		void SetElapsedTime( TimeSpan elapsed );
		void ProgressMessage( string progressMessage, Device deviceTested, Test testRunning );
		void GotoResultsPage( Dictionary<string, Object> arguments );
		void SetCurrentPass(uint currentPass, uint totalPasses);
		void InteractiveTestsRunning( bool interactiveRunning );
		}
	}
