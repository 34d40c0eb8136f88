using System;
using System.Drawing;
using System.Windows.Forms;
using appupdatercore.controllers;
using appupdatercore.interfaces;
using appupdatercore.models;

namespace appupdatercore.Example
{
	/// <summary>
	/// The updater's window: shows the controller's state, its error and the download progress, and hands the
	/// user's Accept / Cancel to the controller. Each state is also written to standard output.
	/// </summary>
	public class MainForm : Form, IMainForm
	{
		private readonly Label _state = new Label { Dock = DockStyle.Top, Height = 60 };
		private readonly ProgressBar _progress = new ProgressBar { Dock = DockStyle.Top };
		private readonly Button _accept = new Button { Text = "Accept", Dock = DockStyle.Bottom };
		private readonly Button _cancel = new Button { Text = "Cancel", Dock = DockStyle.Bottom };
		private readonly NotifyIcon _trayIcon = new NotifyIcon { Text = "Updater", Icon = SystemIcons.Application };

		public MainForm()
		{
			Text = "Updater";
			ClientSize = new Size(360, 160);
			Controls.AddRange(new Control[] { _progress, _state, _accept, _cancel });
			_accept.Click += (s, e) => ApplicationController.Instance.UpdateAction(ApplicationActions.Accept);
			_cancel.Click += (s, e) => ApplicationController.Instance.UpdateAction(ApplicationActions.Cancel);
			_trayIcon.DoubleClick += (s, e) => Show();
			ApplicationController.Instance.DownloadStatusChanged += OnDownloadStatusChanged;
			CreateHandle();
		}

		public string GetLanguage(bool emptyIfEnglish)
		{
			string language = ApplicationController.Instance.Settings.MyLanguage;
			return emptyIfEnglish && language == "en" ? "" : language;
		}

		public void InitializeNonUI()
		{
		}

		public void SetViewState(ApplicationStates viewState)
		{
			string error = ApplicationController.Instance.CurrentErrorMessage;
			Console.WriteLine("state: " + viewState + (error == null ? "" : " (" + error + ")"));
			OnUIThread(() => _state.Text = viewState + Environment.NewLine + error);
		}

		public void MinimizeToTray()
		{
			OnUIThread(Hide);
		}

		public void ShowTrayIcon(bool visible)
		{
			OnUIThread(() => _trayIcon.Visible = visible);
		}

		public void SetExtendedViewOption(string key, string option)
		{
			if (key == "title") OnUIThread(() => Text = option);
		}

		private void OnDownloadStatusChanged(DownloadStatusInfo status)
		{
			if (status == null || status.TotalBytesToDownload <= 0) return;
			int percent = (int)(100 * status.TotalBytesDownloaded / status.TotalBytesToDownload);
			Console.WriteLine("downloaded: " + status.TotalBytesDownloaded + " of " + status.TotalBytesToDownload + " bytes");
			OnUIThread(() => _progress.Value = Math.Min(100, percent));
		}

		private void OnUIThread(Action action)
		{
			if (InvokeRequired) BeginInvoke(action); else action();
		}
	}
}
