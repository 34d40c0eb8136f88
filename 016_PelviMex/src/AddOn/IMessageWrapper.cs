/*
 * Wraps one add-on message with its ID, its new and dismissed state, actions that set the viewed
 * or dismissed flag, a notify flag, ranking numbers, a category and the date it was received. The
 * obsolete IsNew and IsDismissed overloads take a change callback, and the parameterless ones do
 * not.
 */
using System;
using PelviMex.Actions;

namespace PelviMex.AddOn
{
    public interface IMessageWrapper : IXmlProvider
    {
        ITypeProvider AddOn { get; }
        IContextUniqueIdentification AddOnId { get; }
        [Obsolete] bool IsNew(ExecuteOperationDelegate onChange);
        bool IsNew();
        [Obsolete]bool IsDismissed(ExecuteOperationDelegate onChange);
        bool IsDismissed();
        IAction GetViewedAction(bool viewed);
        IAction GetDismissedAction(bool dismissed);
        bool ShouldNotify { get; }

        double MarketingValue { get; }
        double Severity { get; }
   
        string ViewCategoryId { get; }
        DateTime MessageReceivedDate { get; }
    }
}
