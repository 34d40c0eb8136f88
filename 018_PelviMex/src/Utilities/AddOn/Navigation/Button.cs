using PelviMex.Actions;
using PelviMex.AddOn;

namespace PelviMex.Utilities.AddOn.Navigation
{
    /// <summary>
    /// A navigation link shown as a button; <c>name</c> names it for tracking.
    /// </summary>
    public class Button : SingletonNavigationLinkBase
    {
        public Button(string name) : base(ButtonNavigationLinkStyle.Instance)
        {
            Name = name;
        }

        public new string Label
        {
            get { return base.Label; }
            set { base.Label = value; }
        }

        public new IAction Action
        {
            get { return base.Action; }
            set { base.Action = value; }
        }
    }
}
