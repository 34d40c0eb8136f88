namespace appupdatercore.models
{
	/// <summary>What a state panel asks of the skin around it; its members belong to the UI that shows the panels.</summary>
	public class StatePanelViewOptions
	{
	}
}
