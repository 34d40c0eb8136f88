/*
 * Exposes a timeout as an int; the interface does not state its unit.
 */
namespace PelviMex
{
    public interface ITimeout
    {
        int Timeout { get; }
    }
}
