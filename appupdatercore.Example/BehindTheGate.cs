using System;
using System.Reflection;
using appupdatercommon.utilities;
using appupdatercore.controllers;
using appupdatercore.interfaces;
using appupdatercore.models;
using appupdatercore.utility;

namespace appupdatercore.Example
{
	/// <summary>
	/// ApplicationController.Start runs only on Windows later than XP SP3 (its OS gate, which stays in force).
	/// Elsewhere the example begins behind that gate: it takes the steps Start takes after the gate, through the
	/// controller's own (private) methods.
	/// </summary>
	public static class BehindTheGate
	{
		private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

		public static void Start(string[] args, IMainForm mainForm)
		{
			ApplicationController controller = Prepare(args, mainForm);
			if (controller.ExecutionRequest.MultipleInstanceCheck)
			{
				Call(null, "AssertNoDuplicateInstancesExecuting");
			}
			switch (controller.ExecutionRequest.Function)
			{
				case ExecutionRequest.PrimaryFunction.CheckForUpdates:
					Call(controller, "RunCommandLineCheckForUpdatesOnly");
					break;
				case ExecutionRequest.PrimaryFunction.DownloadAndInstall:
					Call(controller, "RunUIObeyingPrompts", RunType("Check"));
					break;
				case ExecutionRequest.PrimaryFunction.UpdateInstalledApplications:
					Call(controller, "RunUIObeyingPrompts", RunType("Select"));
					break;
				default:
					Console.Error.WriteLine(controller.ExecutionRequest.Function + " runs on Windows only.");
					controller.ExitApplication((int)appupdaterrules.MeldanixExitCode.UnhandledGeneralException);
					break;
			}
		}

		/// <summary>Parses the command line into the controller's request and sets up its window and proxy.</summary>
		public static ApplicationController Prepare(string[] args, IMainForm mainForm)
		{
			ApplicationController controller = ApplicationController.Instance;
			CommandLineManager clm = new CommandLineManager();
			CommandLineHelper.InitCommandLineManager(clm);
			int parseResult = CommandLineHelper.ParseArguments(clm, args);
			if (parseResult < 0)
			{
				controller.ExitApplication(parseResult);
			}
			typeof(ApplicationController).GetField("_mainForm", Private).SetValue(controller, mainForm);
			typeof(ApplicationController).GetProperty("ExecutionRequest").SetValue(controller, ExecutionRequest.Create(clm, mainForm.GetLanguage(true)));
			Call(controller, "ProxySetup");
			Call(controller, "ProcessExtendedViewOptions");
			return controller;
		}

		private static object RunType(string name)
		{
			return Enum.Parse(typeof(ApplicationController).GetNestedType("RunType", BindingFlags.NonPublic), name);
		}

		private static void Call(ApplicationController controller, string method, params object[] arguments)
		{
			try
			{
				typeof(ApplicationController).GetMethod(method, Private).Invoke(controller, arguments);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}
	}
}
