/*
 * Runs a unit of application work either on the calling thread or on a BackgroundWorker, with
 * subclasses supplying only DoWork and placing an ApplicationWorkerResult in e.Result.
 * RunSynchronously calls DoWork directly and turns any exception into a logged chain and a
 * general-failure result. BeginAsync registers the caller's progress and completion handlers, then
 * starts the worker through a wrapper that logs and rethrows. The worker's events are forwarded to
 * those handlers with this object as sender. After Dispose the worker field is null, so progress
 * calls do nothing and the status properties read false.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using appupdatercore.interfaces;
using appupdatercore.controllers;
using appupdatercore.utility;

namespace appupdatercore.applicationworkers
{
	internal abstract class ApplicationWorkerBase : IApplicationWorker, IDisposable
	{
		/// <summary>
		/// Subclasses set e.Result to an ApplicationWorkerResult; leaving it unset yields null from
		/// RunSynchronously.
		/// </summary>
		protected abstract void DoWork(object sender, DoWorkEventArgs e);

		BackgroundWorker _backgroundWorker;
		event ProgressChangedEventHandler _progressChanged;
		event RunWorkerCompletedEventHandler _runWorkerCompleted;
		bool _hasBegun;
		ApplicationWorkerResult _result;
		protected ApplicationWorkerBase()
		{
			this._hasBegun = false;
			this._backgroundWorker = new BackgroundWorker();
			this._backgroundWorker.WorkerReportsProgress = true;
			this._backgroundWorker.WorkerSupportsCancellation = true;
			this._backgroundWorker.ProgressChanged += new ProgressChangedEventHandler(this.InternalProgressChanged);
			this._backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.InternalCompleted);
		}
		
		public ApplicationWorkerResult RunSynchronously(object argument)
		{
			DoWorkEventArgs e = new DoWorkEventArgs(argument);
			try
			{
				this.DoWork(this, e);
				// The as-cast gives null when DoWork sets no result or one of another type.
				return e.Result as ApplicationWorkerResult;
			}
			catch (Exception exception)
			{
				Logger.Instance.Error("ApplicationWorker(" + this.GetType().FullName + ") exception: " + exception.Source + ": " + exception.Message + exception.StackTrace);
				exception = exception.InnerException;
				while (exception != null)
				{
					Logger.Instance.Error(" - InnerException: " + exception.Source + ": " + exception.Message + exception.StackTrace);
					exception = exception.InnerException;
				}
			}
			// Reached only after an exception, since the try block always returns otherwise.
			return new ApplicationWorkerResult(appupdaterrules.MeldanixExitCode.UnhandledGeneralException);
		}

		public void BeginAsync(object argument, ProgressChangedEventHandler progressChanged, RunWorkerCompletedEventHandler completed)
		{
			if (progressChanged != null)
			{
				this._progressChanged += progressChanged;
			}
			if (completed != null)
			{
				this._runWorkerCompleted += completed;
			}
			this._backgroundWorker.DoWork += new DoWorkEventHandler(this.DoWorkWrapper);
			this._backgroundWorker.RunWorkerAsync(argument);
			this._hasBegun = true;
		}
		
		void DoWorkWrapper(object sender, DoWorkEventArgs e)
		{
			try
			{
				DoWork(sender, e);
			}
			catch (Exception exception)
			{
				Logger.Instance.Error("ApplicationWorker(" + this.GetType().FullName + ") exception: " + exception.Source + ": " + exception.Message + exception.StackTrace);
				exception = exception.InnerException;
				while (exception != null)
				{
					Logger.Instance.Error(" - InnerException: " + exception.Source + ": " + exception.Message + exception.StackTrace);
					exception = exception.InnerException;
				}

				// Rethrowing keeps the stack, and BackgroundWorker hands the exception to
				// InternalCompleted as e.Error.
				throw;
			}
		}
		public virtual void CancelAsync()
		{
			if (this._backgroundWorker == null)
			{
				return;
			}
			// Cancellation is only a request: DoWork must poll CancellationPending and stop on its
			// own.
			if (this._backgroundWorker.IsBusy)
			{
				this._backgroundWorker.CancelAsync();
			}

		}

		protected bool CancellationPending
		{
			get
			{
				if (_backgroundWorker != null)
				{
					return _backgroundWorker.CancellationPending;
				}
				return false;
			}
		}

		public bool IsWorkingAsync
		{
			get
			{
				if (this._backgroundWorker != null)
				{
					return this._backgroundWorker.IsBusy;
				}
				return false;
			}
		}
		
		public void Dispose()
		{
			Logger.Instance.Info("ApplicationWorkerBase(" + this.GetType().FullName + ").Dispose");
			if (this._backgroundWorker == null)
			{
				return;
			}
			this.CancelAsync();
			this._backgroundWorker.Dispose();
			this._backgroundWorker = null;
		}

		protected void ReportProgress(int percent)
		{
			if (this._backgroundWorker == null)
			{
				return;
			}
			this._backgroundWorker.ReportProgress(percent);
		}
		protected void ReportProgress(int percent, object state)
		{
			if (this._backgroundWorker == null)
			{
				return;
			}
			this._backgroundWorker.ReportProgress(percent, state);
		}
		void InternalProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			if (this._progressChanged != null)
			{
				this._progressChanged(this, e);
			}
		}
		void InternalCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Reading e.Result after a cancel or an error throws, so those cases store null
			// instead.
			this._result = e.Cancelled || e.Error != null ? null : e.Result as ApplicationWorkerResult;
			if (this._runWorkerCompleted != null)
			{
				this._runWorkerCompleted(this, e);
			}
		}
	}
}
