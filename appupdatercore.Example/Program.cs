using System;
using System.Windows.Forms;
using appupdatercore.controllers;

namespace appupdatercore.Example
{
	/// <summary>
	/// The caller's part of the updater: initialise the controller with the settings, then start it with the
	/// command line and the window. Run it in its own folder (the updater reads its settings, strings and
	/// OS_Values files from the working directory).
	/// </summary>
	public static class Program
	{
		[STAThread]
		public static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			ApplicationController.Initialize(new FileSettings());
			MainForm form = new MainForm();
			if (Environment.OSVersion.Platform == PlatformID.Win32NT)
			{
				ApplicationController.Instance.Start(args, form);
			}
			else
			{
				BehindTheGate.Start(args, form);
			}
		}
	}
}
