/*
 * Event data for view changes. FormFactor pairs a horizontal and a vertical unit, and
 * FormFactorChangedEventArgs carries the new and the previous pair so handlers can compare them.
 * SavableUpdateEventArgs reports whether the view can be saved. Each value is set in the
 * constructor and is read-only from outside.
 */
using System;

namespace PelviMex.View
{
    public class FormFactor
    {
        public readonly FormFactorUnit HorizontalFormFactor;
        public readonly FormFactorUnit VerticalFormFactor;

        public FormFactor(FormFactorUnit horizontalFormFactor, FormFactorUnit verticalFormFactor)
        {
            HorizontalFormFactor = horizontalFormFactor;
            VerticalFormFactor = verticalFormFactor;
        }
    }

    public class FormFactorChangedEventArgs : EventArgs
    {
        public readonly FormFactor FormFactor;
        public readonly FormFactor PreviousFormFactor;

        public FormFactorChangedEventArgs(FormFactor formFactor, FormFactor previousFormFactor)
        {
            FormFactor = formFactor;
            PreviousFormFactor = previousFormFactor;
        }
    }

    /// <summary>
    /// Event generated when Saving state has changed.
    /// </summary>
    public class SavableUpdateEventArgs : EventArgs
    {
        /// <summary>
        /// The setter is private, so only the constructor assigns it.
        /// </summary>
        public bool IsSavable { get; private set; }

        public SavableUpdateEventArgs(bool isSavable)
        {
            IsSavable = isSavable;
        }
    }

}
