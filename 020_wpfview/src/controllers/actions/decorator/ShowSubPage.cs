/*
 * Decorator that wraps a page action and forwards execution, executability, history and
 * diagnostics flags to it. It supplies its own layout, which keeps every panel shown and selects a
 * given sub-link panel.
 */
using meldanix.controllers.actions;
using meldanix.models.properties;
using PelviMex;
using PelviMex.Actions;
using PelviMex.AddOn;

namespace wpfview.controllers.actions.decorator
	{
	internal class ShowSubPage : ActionForUIElementBase, IPageAction
		{
		internal readonly IPageAction pageAction;
		private readonly IProcessUniqueIdentification subLinkPanelId;

		public ShowSubPage(IProcessUniqueIdentification subLinkPanelId, IPageAction pageAction)
			{
			this.pageAction = pageAction;
			this.subLinkPanelId = subLinkPanelId;
			}

		/// <summary>
		/// Returns the wrapped action, not this decorator.
		/// </summary>
		public IAction GetActionToPerform()
			{
			return pageAction;
			}

        public override void Execute()
			{
			pageAction.Execute();
			}

		public override string HeaderString
			{
			get { return MeldanixLocalization.GetString("link.pccheckup"); }
			}

        public override bool CanExecute()
			{
			return pageAction.CanExecute();
			}

		public ILayoutRequirement ActionLayoutRequirement
			{
			get
				{
				// Built fresh on each get, with no panel hidden and the sub-link panel chosen by
				// the id passed to the constructor.
				var layout = new LayoutRequirement
					{
					NeedsFooterHidden = false,
					NeedsHeaderHidden = false,
					NeedsLinkPanelHidden = false,
					NeedsSubLinkPanelHidden = false,
					SubLinkPanelId = subLinkPanelId
					};

				return layout;
				}
			}

		public bool NeedsFooterHidden
			{
			get { return false; }
			}

		public bool NeedsLinkPanelHidden
			{
			get { return false; }
			}

		public bool RecordInHistory
			{
			get { return pageAction.RecordInHistory; }
			}

		public bool DiagnosticsTestRun
			{
			get { return pageAction.DiagnosticsTestRun; }
			}

		public ActionItemStatus PageStatus
			{
			// Always the enum's default value, not the wrapped action's status.
			get { return default( ActionItemStatus ); }
			}

		public string Full
			{
			// Partial is empty, so this always yields "FullFromPartial:".
			get { return "FullFromPartial:" + Partial; }
			}

		public string Partial
			{
			get { return ""; }
			}
		}
	}
