using PelviMex.Actions;
using PelviMex.GAPI;
using System;

namespace PelviMex.View
{
    /// <summary>
    /// Simple implementation of <code>ISingleActionContainer</code>, meant to be used within an
    /// <code>ElementTagHelper</code>.
    /// </summary>
    public class ElementTagWithAction : ISingleActionContainer
    {
        public ElementTagWithAction(IAction action)
        {
            Action = action;
        }

        /// <summary>
        /// The <code>IAction</code> instance associated with the element in which this instance resides.
        /// </summary>
        public IAction Action { get; private set; }
    }

    /// <summary>
    /// Simple implementation of <code>ISingleActionContainer</code>, meant to be used within an
    /// <code>ElementTagHelper</code>.
    /// </summary>
    public class ElementTagWithActionAndStringKey : ElementTagWithAction,
        ISingleMELDANIXStringKeyContainer
    {
        public ElementTagWithActionAndStringKey(IAction action, string stringKey)
            : base(action)
        {
            MELDANIXStringKey = stringKey;
        }

        /// <summary>
        /// The MELDANIXStringKey string associated with the element in which this instance resides.
        /// </summary>
        public string MELDANIXStringKey { get; private set; }
    }
}
