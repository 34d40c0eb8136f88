/*
 * Generic base for system-tools action items that adds a shared logger requested for the type
 * argument.
 */
using PelviMex.AddOns.Common;
using PelviMex.Utilities;
using PelviMex.Utilities.AddOn.Navigation;
using PelviMex.View;

namespace PelviMex.AddOns.Jaldalix.Common;

public abstract class SystemToolsActionItemBase<TType> : SystemToolsActionItemBase
    where TType : class
{
    protected SystemToolsActionItemBase()
    {
    }

    /// <summary>
    /// Each closed type, such as one per TType, gets its own static logger from Core.Instance.
    /// </summary>
    protected static readonly ILog Log = Core.Instance.GetLogger(typeof(TType));
}
