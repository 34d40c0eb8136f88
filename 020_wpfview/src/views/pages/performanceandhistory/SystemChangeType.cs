/*
 * Distinguishes software changes from hardware changes.
 */
namespace wpfview.views.pages.performanceandhistory
	{
	public enum SystemChangeType
		{
		Software,
		Hardware
		}
	}
