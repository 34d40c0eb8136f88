/*
 * A worker that either runs synchronously and returns a result, or runs asynchronously and reports
 * progress and completion through the handlers given to BeginAsync.
 */
using System;
using System.ComponentModel;
using appupdatercore.applicationworkers;

namespace appupdatercore.interfaces
{
	internal interface IApplicationWorker : IDisposable
	{
		ApplicationWorkerResult RunSynchronously(object argument);
		void BeginAsync(object argument, ProgressChangedEventHandler progressChanged, RunWorkerCompletedEventHandler completed);
		void CancelAsync();
		bool IsWorkingAsync { get; }
	}
}
