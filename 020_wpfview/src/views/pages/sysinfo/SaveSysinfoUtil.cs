/*
 * Saves system information as an HTML file, taking either a ready string or a SysinfoContent whose
 * HTML may still be gathering. Both Save overloads re-queue themselves through MainController
 * until InvokeRequired is false. They then pick a path with GetFilename and stop if no path was
 * chosen. The string overload writes at once. The SysinfoContent overload hands off to a
 * background thread, which writes now or when gathering completes, showing a progress dialog under
 * one page style. A confirmation box follows only for automatic Desktop saves.
 */
using System;
using System.Text;
using meldanix.helpers.Utilities;
using meldanix.controllers;
using System.Threading;
using wpfview.views.windows.dialogs;

namespace wpfview.views.pages.sysinfo
{
	internal static class SaveSysinfoUtil
	{
		/// <summary>
		/// Shared by ShowProgress and HideProgress and holds only the most recently created dialog,
		/// so a second ShowProgress replaces the reference.
		/// </summary>
		private static IncProgressDialog progress;

		public static void Save(string content)
		{
			if (MainController.Instance.InvokeRequired)
			{
				MainController.Instance.QueueAsynchronousProcess(delegate() { Save(content); });
			}
			else
			{
				string filename = GetFilename();
				if (string.IsNullOrEmpty(filename))
				{
					return;
				}

				// This is true exactly when GetFilename took the Desktop branch, where no dialog
				// is shown, and only then does the confirmation box appear.
				bool showResult = meldanix.models.properties.AppSetting.AUTOSAVE_FILE_LOCATION.StringValue == "Desktop";
				PelviMex.Utilities.IO.StreamWriterUtility.Write(content, true, filename);
				if (showResult)
				{
					ShowMessageBox();
				}
			}
		}

		public static void Save(SysinfoContent sc)
		{
			if (MainController.Instance.InvokeRequired)
			{
				MainController.Instance.QueueAsynchronousProcess(delegate() { Save(sc); });
			}
			else
			{
				string filename = GetFilename();
				if (string.IsNullOrEmpty(filename))
				{
					return;
				}

				bool showResult = meldanix.models.properties.AppSetting.AUTOSAVE_FILE_LOCATION.StringValue == "Desktop";
				// The write runs on its own thread so waiting for content does not block this
				// thread. IsBackground lets the process exit while that thread is still waiting.
				new Thread(
					delegate() { SaveContentAsync(sc, filename, showResult); }
					)
					{ IsBackground = true }.Start();

			}
		}

		private static string GetFilename()
		{
			string name = meldanix.models.properties.MeldanixLocalization.GetString("systemInformation");

			string filename;
			if (meldanix.models.properties.AppSetting.AUTOSAVE_FILE_LOCATION.StringValue == "Desktop")
			{
				// Builds Desktop\<localized name>_<yyyyMMdd>_<HHmmss>.html from a single
				// DateTime.Now read, so the date and time parts come from the same instant.
				filename = string.Format(@"{0}\{1}_{2:yyyyMMdd}_{2:HHmmss}.html", Environment.GetFolderPath(Environment.SpecialFolder.Desktop), name, DateTime.Now);
			}
			else
			{
				string res = SaveFileDialogUtil.ShowDialog(name, "html", "HTML Files(*.html)|*.html");
				// A cancelled or empty dialog result returns null, which makes both Save overloads
				// return without writing.
				if(string.IsNullOrEmpty(res))
				{
					return null;
				}
				filename = res;
			}

			return filename;
		}

		private static void ShowProgress()
		{
			if (MainController.Instance.InvokeRequired)
			{
				MainController.Instance.QueueAsynchronousProcess(
					delegate()
					{
						ShowProgress();
					}
				);
				return;
			}	

			progress = new IncProgressDialog(meldanix.models.properties.MeldanixLocalization.GetString("SystemInformation.savebutton.tooltip.wait"));
			progress.ShowProgress();
		}

		private static void HideProgress()
		{
			if (MainController.Instance.InvokeRequired)
			{
				MainController.Instance.QueueAsynchronousProcess(
					delegate()
					{
						HideProgress();
					}
				);

				return;
			}

			if (progress != null)
				progress.HideProgress();
		}

		private static void SaveContentAsync(SysinfoContent sc, string filename, bool showResult)
		{
			if (PelviMex.Core.Instance.Configuration.GetSetting("main.page.style") == "inception")
			{
				// Under the inception page style, the progress dialog appears only when the HTML
				// is not ready yet.
				if (string.IsNullOrEmpty(sc.GetContent()))
					ShowProgress();
			}
			
			// IfNotCompleteSubscribe returns true when content already exists, and the save then
			// happens right here. Otherwise the delegate is registered and SaveContent runs later,
			// on the gathering thread.
			if (sc.IfNotCompleteSubscribe(delegate { SaveContent(sc.GetContent(), filename, showResult); }))
			{
				SaveContent(sc.GetContent(), filename, showResult);
			}
		}

		private static void SaveContent(string content, string filename, bool showResult)
		{
			// Closes the dialog that ShowProgress opened. If no dialog was ever created, progress
			// is null and nothing happens.
			if (PelviMex.Core.Instance.Configuration.GetSetting("main.page.style") == "inception")
				HideProgress();
			
			PelviMex.Utilities.IO.StreamWriterUtility.Write(content, true, filename);
			if (showResult)
			{
				ShowMessageBox();
			}
		}

		private static void ShowMessageBox()
		{
			// Reached from worker threads, so the method re-queues itself before it touches the
			// view controller.
			if (MainController.Instance.InvokeRequired)
			{
				MainController.Instance.QueueAsynchronousProcess(
					delegate() { ShowMessageBox(); }
				);
				return;
			} 
			
			MainController.Instance.ViewController.ShowMessageBox(meldanix.models.properties.MeldanixLocalization.GetString("autoSaveConfirmation"), meldanix.models.properties.MeldanixLocalization.GetString("TestResultsPage.save"), PelviMex.View.MELDANIXMessageBoxOption.OK, PelviMex.View.MELDANIXMessageBoxLook.Info, PelviMex.View.MELDANIXMessageBoxType.Modal);
		}
	}
}
