namespace wpfview.views.pages.performanceandhistory
	{
	/// <summary>
	/// A control that shows one entry of a day in the performance and configuration history
	/// (the category logs hand these to the timeline, which shows them as UI elements).
	/// </summary>
	public interface IHistoryEntry
		{
		}
	}
