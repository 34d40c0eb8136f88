/*
 * Two performance categories: startup programs and services.
 */
namespace wpfview.views.pages.performanceandhistory
	{
	public enum PerformanceCategory
		{
		StartupPrograms,
		Services
		}
	}
