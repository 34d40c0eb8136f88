/*
 * Page that receives script results as devices, descriptions and multi-pass test runs, and is told
 * when the test data is complete.
 */
using zalnono;
using meldanix.views.pages.testing.scriptrunning;

namespace wpfview.views.pages.testing.scriptresult
	{
	internal interface IScriptResultsPage
		{
		void AddDeviceToPanel( Device device );
		void AddDescriptionToPanel( string description );
		void AddMultiPassTestRunToPanel( MultiPassTestRun multiPassTestRun, bool alt, TestRunSummaryDialog testRunSummaryDialog );
		void AddTestDataComplete();
		}
	}
