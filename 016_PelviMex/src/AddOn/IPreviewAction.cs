/*
 * An IAction with a title and an untyped object tag.
 */
using PelviMex.Actions;

namespace PelviMex.AddOn
{
    public interface IPreviewAction : IAction
    {
        string ActionTitle { get; }
        object Tag { get; }
    }
}
