/*
 * Exposes a display label string.
 */
namespace PelviMex
{
    public interface ILabeled
    {
        string Label { get; }
    }
}
