/*
 * Categories of history items: tests, changes, events, performance, restore points and
 * optimizations.
 */
namespace wpfview.views.pages.performanceandhistory
	{
	public enum Category
		{
		HardwareTests,
		SystemChanges,
		CriticalEvents,
		Performance,
		RestorePoints,
		SoftwareHardwareChanges,
		Optimizations
		}
	}
