using System.Collections.Generic;
using PelviMex.Actions;
using PelviMex.AddOn;
using PelviMex.View;

namespace PelviMex.Utilities.AddOn
{
    /// <summary>
    /// A stock implementation for a navigation link singleton.
    /// </summary>
    public abstract class SingletonNavigationLinkBase : SingletonViewPriorityBase, IViewNavigationLink
    {
        private readonly List<IViewNavigationLinkStyleType> suggestedStyles;
        /// <summary>
        /// Create new stock implementation for a navigation link singleton and creates
        /// a suggested style type list based on <paramref name="style"/>.
        /// </summary>
        /// <param name="style">The suggest style of the navigation link.</param>
        public SingletonNavigationLinkBase(IViewNavigationLinkStyleType style)
        {
            suggestedStyles = new List<IViewNavigationLinkStyleType>(
                new[] {style}
            );
        }
        /// <summary>
        /// Contains the path to the image which contains the image of the icon.
        /// Images cannot be placed in a pac, so this must be an empty string.
        /// </summary>
        public string ImagePath
        {
            get
            {
                return "";
            }
        }
        /// <summary>
        /// The action to travel to when the user clicks a link.
        /// </summary>
        public IAction Action
        {
            get;
            protected set;
        }
        /// <summary>
        /// The text that is displayed in the tooltip, that will be shown to the user
        /// when he hovers the mouse over the link.
        /// </summary>
        public string ToolTip
        {
            get;
            set;
        }
        /// <summary>
        /// Contains the suggested styles of the template design. PelviMex automatically selects one
        /// according to the available styles.
        /// </summary>
        public ICollection<IViewNavigationLinkStyleType> SuggestedStyles
        {
            get
            {
                return suggestedStyles;
            }
        }
        /// <summary>
        /// Indicates whether the link is currently enabled or disabled. If the link is disabled,
        /// no action will be triggered when the user clicks on it. If the value is disabled,
        /// template designs will take care that the user cannot click on the link in the user interface.
        /// 
        /// This property can be used to find links of which the user interface element didn't get
        /// issued yet. If <see cref="IsEnabled"/> equals to <c>false</c>, this link will be visible in the UI.
        /// </summary>
        public bool IsEnabled
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// The name that should be displayed on the link, as furthermore described in <see cref="Label"/>.
        /// </summary>
        public string Name
        {
            get;
            protected set;
        }
        public string ClassName
        {
            get { return GetType().FullName; }
        }

        /// <summary>
        /// Unique identifier of the class. Must be valid for all class instances.
        /// </summary>
        public string Id
        {
            get
            {
                return GetType().FullName;
            }
        }
        /// <summary>
        /// The label used in GUI navigation user interface elements, e.g. a label on a link button in the result screen.
        /// </summary>
        public string Label
        {
            get;
            protected set;
        }
        private HorizontalPlacement horizontalPlacement;
        /// <summary>
        /// Aligns the position of the UI element.
        /// </summary>
        public HorizontalPlacement HorizontalPlacement
        {
            get
            {
                return horizontalPlacement;
            }
            set
            {
                horizontalPlacement = value;
            }
        }
        /// <summary>
        /// Relative margin of a UI element.
        /// </summary>
        public IMargin Margin
        {
            get;
            set;
        }
    }
}
