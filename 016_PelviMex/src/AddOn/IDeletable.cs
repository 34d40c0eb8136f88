/*
 * Exposes an object's DeleteAction as an IAction.
 */
namespace PelviMex.AddOn {
    public interface IDeletable {
        PelviMex.Actions.IAction DeleteAction { get; }
    }
}
