/*
 * Declares delegates for changes to the ignore flag and the status, and IActionItem, an ignorable
 * view that carries a status and a reason. It raises StatusChanged and IsDeletedChanged,
 * recomputes its status on demand through ReEvaluateStatus, and exposes settable deleted and
 * deletable flags.
 */
using System;
using PelviMex.Actions;
using PelviMex.AddOn;

namespace PelviMex.AddOn {
    public delegate void IsIgnoredChangedEventHandler(ITypeProvider addOn, bool isIgored);
    public delegate void ActionItemStatusChangedEventHandler(ITypeProvider addOn,
                                                       ActionItemStatus status);
    public interface IActionItem : IView, IIgnoreable
    {
        ActionItemStatus Status { get; }
        String Reason { get; }
        event ActionItemStatusChangedEventHandler StatusChanged;
        event ExecuteOperationDelegate IsDeletedChanged; 
        void ReEvaluateStatus();
        Boolean IsDeleted { get; set; }
        Boolean IsDeletable { get; set; }
    }


}
