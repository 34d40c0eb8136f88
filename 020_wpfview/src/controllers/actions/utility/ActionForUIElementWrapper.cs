/*
 * Adapts any action to IActionForUIElement. An action that already implements the interface is
 * returned as is, and any other is wrapped so that Execute hands it to the core action manager.
 */
using meldanix.controllers;
using PelviMex;
using PelviMex.Actions;

namespace wpfview.controllers.actions.utility
{
    public class ActionForUIElementWrapper : IActionForUIElement
    {
        private readonly IAction wrappedAction;
        private ITypeProvider elementInfo;

        public static IActionForUIElement Create(IAction action)
        {
            if (action is IActionForUIElement)
            {
                return action as IActionForUIElement;
            }
            else
            {
                return new ActionForUIElementWrapper(action);
            }
        }

        private ActionForUIElementWrapper(IAction action)
        {
            wrappedAction = action;
        }

        #region IAction Members
        public void Execute()
        {
            IActionManager actionManager = Core.Instance.ActionManager;
            actionManager.Execute(wrappedAction);
        }

        public string HeaderString
        {
            get { return "ActionForUIElementWrapper"; }
        }

        /// <summary>
        /// Always true; the wrapped action's own CanExecute is not consulted here.
        /// </summary>
        public bool CanExecute()
        {
            return true;
        }


        public ITypeProvider UIElementInfo
        {
            get
            {
                return elementInfo;
            }

            // A non-null value can be set only while none is held: setting A and then B throws,
            // but setting A, then null, then B succeeds.
            set
            {
                if (elementInfo != null && value != null)
                {
                    throw new System.InvalidOperationException("Cannot set the UIElementInfo property more than once.");
                }
                elementInfo = value;
            }
        }
        #endregion
    }
}
