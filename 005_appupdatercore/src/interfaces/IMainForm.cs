/*
 * Main window operations: showing an ApplicationStates view, tray icon visibility and minimizing,
 * language lookup, and extended view options set by key.
 */
using appupdatercore.controllers;

namespace appupdatercore.interfaces
{
	public interface IMainForm
	{
		string GetLanguage(bool emptyIfEnglish);
		void InitializeNonUI();
		void SetViewState(ApplicationStates viewState);
		void MinimizeToTray();
		void ShowTrayIcon(bool visible);
		void SetExtendedViewOption(string key, string option);
	}
}
