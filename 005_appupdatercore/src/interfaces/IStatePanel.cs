/*
 * A panel initialized with the main form and skin, returning view options for the skin to apply.
 */
using appupdatercore.models;

namespace appupdatercore.interfaces
{
	public interface IStatePanel
	{
		StatePanelViewOptions Initialize(IMainForm mainForm, ISkin chrome);
	}
}
