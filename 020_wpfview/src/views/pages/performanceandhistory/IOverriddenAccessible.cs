/*
 * Supplies a read-only overridden content string.
 */
namespace wpfview.views.pages.performanceandhistory
	{
	internal interface IOverriddenAccessible
		{
		string OverriddenContent { get; }
		}
	}
