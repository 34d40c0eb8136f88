/*
 * Gathers system information HTML on its own thread, starting as soon as the object is
 * constructed. Callers can either read the finished text or subscribe to be told when it
 * completes. One lock on the instance covers both the check in IfNotCompleteSubscribe and the
 * store-and-notify in OnIterationDone. So a subscriber is either told that content is ready or
 * called once it is.
 */
using meldanix.models.sysinfo.page;
using System;
using meldanix.views.pages.sysinfo.webbrowsercontent;
using System.Threading;
using PelviMex;

namespace wpfview.views.pages.sysinfo
{
	internal class SysinfoContent
	{
		private TemplatedHTMLViewSysinfoPageHandler HTMLHandler;
		private ExecuteOperationDelegate OnComplete; 

		/// <summary>
		/// Stays null until OnIterationDone runs, and GetContent returns it as is.
		/// </summary>
		private string content = null;
		public SysinfoContent()
		{
			var thr = new Thread(GatherSysinfoForSaving);
			thr.Start();
		}

		public bool IfNotCompleteSubscribe(ExecuteOperationDelegate onComplete)
		{
			lock (this)
			{
				if (!string.IsNullOrEmpty(content))
				{
					return true;
				}
				else
				{
					OnComplete += onComplete;
					return false;
				}
			}
		}

		public string GetContent()
		{
			return content;
		}

		private void GatherSysinfoForSaving()
		{
			HTMLHandler = new TemplatedHTMLViewSysinfoPageHandler();
			HTMLHandler.OnIterationDone += new TemplatedHTMLViewSysinfoPageHandler.IterationDoneHandler(OnIterationDone);

			SysinfoPageIterator iterator = new SysinfoPageIterator(HTMLHandler, "sysinfo");
			iterator.Iterate(false);
		}

		private void OnIterationDone(object source, EventArgs args)
		{
			lock (this)
			{
				// Subscribed callbacks run here on the gathering thread while the lock is still
				// held.
				content = HTMLHandler.GetHTML(false);

				if (OnComplete != null)
				{
					OnComplete();
				}
			}
		}

	}
}
