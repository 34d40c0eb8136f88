/*
 * Exposes the path to an object's icon.
 */
namespace PelviMex.AddOn {
    public interface IIcon {
        string IconPath { get; }
    }
}
