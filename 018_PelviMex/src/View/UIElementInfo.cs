/*
 * Describes a UI element for identification and tracking: its add-on, its name, its significance
 * and its parent info. The name is read by reflection. The parent is handed back later by the UI
 * framework through a callback, which then raises ParentSet. Static helpers and the Id property
 * walk the parent links and skip Insignificant ancestors. Any other significance, including
 * SignificantIfUnambiguous, counts as significant. As a result, Id and the significant chain
 * depend on the parent having been set first.
 */
using PelviMex.View;
using System.Collections.Generic;
using System.Reflection;

namespace PelviMex.View
{
    /// <summary>
    /// Simple implemenentation of <code>IUIElementInfo</code>
    /// </summary>
    public class UIElementInfo : IUIElementInfo
    {
        /// <summary>
        /// Obtains the section of the element parent hierarchy which includes the element itself and its
        /// ancestors marked as significant.
        /// This list is oldest ancestor first.
        /// </summary>
        public static List<IUIElementInfo> GetSignificantParentChain(IUIElementInfo element)
        {
            List<IUIElementInfo> parentChain = new List<IUIElementInfo>();
            // The starting element is always included, even when it is itself insignificant.
            for (IUIElementInfo parent = element; parent != null; parent = GetSignificantParent(parent))
            {
                parentChain.Add(parent);
            }
            // Reversed so the oldest significant ancestor comes first.
            parentChain.Reverse();
            return parentChain;
        }

        /// <summary>
        /// Obtains the nearest significant ancestor of an element.  The element itself is never returned.
        /// </summary>
        public static IUIElementInfo GetSignificantParent(IUIElementInfo info)
        {
            if(info == null)
            {
            	return null;
            }

            IUIElementInfo parent = info.Parent;
            
            while (parent != null)
            {
                if (parent.Significance != UIElementSignificance.Insignificant)
                {
                    return parent;
                }
                parent = parent.Parent;
            }
            
            return null;
        }
        
        public UIElementInfo(object element)
            : this(element, UIElementSignificance.SignificantIfUnambiguous)
        {
        }

        public UIElementInfo(object element, UIElementSignificance significance)
            : this(null, element, significance)
        {
        }

        public UIElementInfo(ITypeProvider addOn, object element)
            : this(addOn, element, UIElementSignificance.SignificantIfUnambiguous)
        {
        }

        public UIElementInfo(ITypeProvider addOn, object element, UIElementSignificance significance)
        {
            AddOn = addOn;
            
            if (element != null)
            {
                // Any public property named Name is read; an element without one keeps a null
                // Name.
                PropertyInfo prop = element.GetType().GetProperty("Name");
                if (prop != null)
                {
                    Name = (string)prop.GetValue(element, null);
                }
                // The parent is handed back through SetParent, not returned, so Parent stays null
                // until that callback runs.
                Core.Instance.UIFramework.GetNextTaggedParent<IUIElementInfo>(element, SetParent);
            }
            
            // Significance is set after the parent lookup starts, so if SetParent runs at once,
            // ParentSet handlers see the default Significance.
            Significance = significance;
        }

        private void SetParent(IUIElementInfo parent)
        {
            Parent = parent;
            // ParentSet fires every time a parent is delivered, and only when someone has
            // subscribed.
            if (ParentSet != null)
            {
                ParentSet();
            }
        }

        public event ExecuteOperationDelegate ParentSet;

        public UIElementSignificance Significance { get; private set; }
        public ITypeProvider AddOn { get; private set; }
        public IUIElementInfo Parent { get; private set; }
        public string Name { get; private set; }
        public string ClassName
        {
            get { return GetType().FullName; }
        }

        /// <summary>
        /// Each significant ancestor's name is put before this one's, joined with ":".
        /// </summary>
        public string Id
        {
            get
            {
                string fullName = Name;
                
                //add the name from all significant parents (containers).
                IUIElementInfo parent = Parent;
                while (parent != null)
                {
                	
                    // Example: "ok" under an insignificant "grid" under a significant "dialog"
                    // under a significant "shell" gives "shell:dialog:ok".
                    if (parent.Significance != UIElementSignificance.Insignificant)
                    {
                    	// Each significant parent must implement IContextUniqueIdentification, or
                    	// this cast throws.
                    	fullName = ((IContextUniqueIdentification)parent).Name + ":" + fullName;
                    }
                    
                    parent = parent.Parent;
                }

                return fullName;
            }
        }
    }
}
