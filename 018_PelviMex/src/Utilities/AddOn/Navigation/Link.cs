using PelviMex.Actions;
using PelviMex.AddOn;

namespace PelviMex.Utilities.AddOn.Navigation
{
    /// <summary>
    /// A navigation link shown as a text link; <c>name</c> names it for tracking.
    /// </summary>
    public class Link : SingletonNavigationLinkBase
    {
        public Link(string name) : base(LinkNavigationLinkStyle.Instance)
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
