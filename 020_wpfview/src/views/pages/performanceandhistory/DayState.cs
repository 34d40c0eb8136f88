/*
 * Day states; Warning is an alias that shares Medium's value.
 */
namespace wpfview.views.pages.performanceandhistory
	{
	public enum DayState
		{
		Clear,
		ScriptletIgnored,
		Information,
		Healthy,
		TestIgnored,
		TestInterrupted,
		Medium,
		Critical,
		Warning = Medium
		}
	}
