using PelviMex.Actions;
using PelviMex.GAPI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace PelviMex.View
{
    /// <summary>
    /// Instances of <code>ElementTagHelper</code> are meant to be used as the tag of a UI element.
    /// This helper class can contain an unlimited number of element tags, such that only one helper is needed
    /// per UI element.
    /// </summary>
    public class ElementTagHelper : ITypeProvider
    {
        private readonly Dictionary<string, object> _tagsByTypeFullName;

        //initialize an empty helper.
        private ElementTagHelper()
        {
            _tagsByTypeFullName = new Dictionary<string, object>();
        }

        /// <summary>
        /// initialize a helper with the provided tag.
        /// </summary>
        public ElementTagHelper(object elementTag)
            : this()
        {
            AddTag(elementTag);
        }

        /// <summary>
        /// initialize a helper with the provided tags.
        /// </summary>
        public ElementTagHelper(List<object> elementTags)
            : this()
        {
            elementTags.ForEach(AddTag);
        }

        /// <summary>
        /// Gets a <code>ElementTagType</code> instance within the helper.  If none exists, an exception is thrown.
        /// </summary>
        public ElementTagType GetElementTag<ElementTagType>()
        {
            return (ElementTagType)(_tagsByTypeFullName[typeof(ElementTagType).FullName]);
        }

        /// <summary>
        /// Adds a new tag to the helper.
        /// </summary>
        public void AddTag(object elementTag)
        {
            string elementTagType = elementTag.GetType().FullName;
            if (!_tagsByTypeFullName.ContainsKey(elementTagType))
            {
                _tagsByTypeFullName.Add(elementTagType, elementTag);
            }
        }

        /// <summary>
        /// Finds a tag within the helper.  If none exists, null will be returned.
        /// </summary>
        public ElementTagType FindElementTag<ElementTagType>() where ElementTagType : class
        {
            string typeFullName = typeof(ElementTagType).FullName;
            if (_tagsByTypeFullName.ContainsKey(typeFullName))
            {
                return (ElementTagType)(_tagsByTypeFullName[typeFullName]);
            }

            //support subclassed element tag instances
            ElementTagType value = null;
            var items = _tagsByTypeFullName.Values.OfType<ElementTagType>();
            foreach (var item in items)
            {
                if (value == null)
                {
                    value = item;
                }
                else if (item != value)
                {
                    return null;
                }
            }

            if (value != null)
            {
                _tagsByTypeFullName.Add(typeFullName, value);
                return value;
            }

            return null;
        }

        /// <summary>
        /// Converts a UI element into an ElementTaghelper instance.  If none exists, null will be returned.
        /// </summary>
        public static ElementTagHelper FromTaggedElement(object element)
        {
            var prop = element.GetType().GetProperty("Tag");
            if (prop != null)
            {
                return (ElementTagHelper)prop.GetValue(element, null);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Retrieve the element tag of the requested type from the ElementTagHelper instance of a UI element.
        /// </summary>
        public static ElementTagType FromTaggedElement<ElementTagType>(object element) where ElementTagType : class
        {
            var helper = FromTaggedElement(element);
            if (helper == null)
            {
                return null;
            }
            return helper.FindElementTag<ElementTagType>();
        }

        /// <summary>
        /// Retrieve an <code>IAction</code> instance from a UI element that has a ElementTagHelper instance
        /// assigned to its Tag property.
        /// </summary>
        public static IAction IActionFromTaggedElement(object element)
        {
            ISingleActionContainer taggedItem = FromTaggedElement<ISingleActionContainer>(element);
            if (taggedItem == null)
            {
                return null;
            }
            else
            {
                return taggedItem.Action;
            }
        }

        /// <summary>
        /// Retrieve the string key from a UI element that has a ElementTagHelper instance
        /// assigned to its Tag property.
        /// </summary>
        public static string MELDANIXStringKeyFromTaggedElement(object element)
        {
            if (element == null)
            {
                return null;
            }

            ISingleMELDANIXStringKeyContainer taggedItem = FromTaggedElement<ISingleMELDANIXStringKeyContainer>(element);
            if (taggedItem == null)
            {
                return null;
            }
            else
            {
                return taggedItem.MELDANIXStringKey;
            }
        }

        /// <summary>
        /// Retrieve the localized string of the string key of a UI element that has a ElementTagHelper instance
        /// assigned to its Tag property.
        /// </summary>
        public static string GetLocalizedStringOfTaggedElement(object element)
        {
            string key = MELDANIXStringKeyFromTaggedElement(element);
            return key == null ? null : Core.Instance.Localization.GetString(key);
        }

        /// <summary>
        /// Create an <code>ElementTagHelper</code> instance for the UI element.  If the element has a name property
        /// the name will be used.  Otherwise the element will remain unnamed as part of the helper.
        /// The default UIElementSignificance will be SignificantIfUnambiguous.
        /// </summary>
        public static ElementTagHelper CreateFromElement(object element)
        {
            return CreateFromElement(null, element);
        }

        /// <summary>
        /// Create an <code>ElementTagHelper</code> instance for the UI element.  If the element has a name property
        /// the name will be used.  Otherwise the element will remain unnamed as part of the helper.
        /// The default UIElementSignificance will be SignificantIfUnambiguous.
        /// </summary>
        public static ElementTagHelper CreateFromElement(ISingleActionContainer action, object element)
        {
            return CreateFromElement(action, element, UIElementSignificance.SignificantIfUnambiguous);
        }

        /// <summary>
        /// Create an <code>ElementTagHelper</code> instance for the UI element.  If the element has a name property
        /// the name will be used.  Otherwise the element will remain unnamed as part of the helper.
        /// </summary>
        public static ElementTagHelper CreateFromElement(object element, UIElementSignificance significance)
        {
            return CreateFromElement(null, element, significance);
        }

        /// <summary>
        /// Create an <code>ElementTagHelper</code> instance for the UI element.  If the element has a name property
        /// the name will be used.  Otherwise the element will remain unnamed as part of the helper.
        /// </summary>
        public static ElementTagHelper CreateFromElement(ISingleActionContainer action, object element,
            UIElementSignificance significance)
        {
            return CreateFromAddOnAndElement(action, null, element, significance);
        }

        /// <summary>
        /// Create an <code>ElementTagHelper</code> instance for the UI element.  If the element has a name property
        /// the name will be used.  Otherwise the element will remain unnamed as part of the helper.
        /// </summary>
        public static ElementTagHelper CreateFromAddOnAndElement(ISingleActionContainer action, 
            ITypeProvider addOn, object element, UIElementSignificance significance)
        {
            UIElementInfo info = new UIElementInfo(addOn, element, significance);

            List<object> tags = new List<object>() { info };
            if (action != null)
            {
                tags.Add(action);
            }

            ElementTagHelper helper = new ElementTagHelper(tags);

            if (action == null || !(action.Action is IActionForUIElement))
            {
                return helper;
            }

            info.ParentSet += delegate()
            {
                Core.Instance.Application.DumpTrackingData(info, action.Action);
            };

            (action.Action as IActionForUIElement).UIElementInfo = helper;

            return helper;
        }

        /// <summary>
        /// Executes the action associated with the UI Element via the ElementTagHelper attached to its Tag.
        /// </summary>
        /// <param name="element"></param>
        public static void ExecuteActionOfTaggedElement(object element)
        {
            IAction action = IActionFromTaggedElement(element);
            if (action != null)
            {
                Core.Instance.ActionManager.Execute(action);
            }
        }

        public T ProvideType<T>() where T : class
        {
            return FindElementTag<T>();
        }
    }
}
