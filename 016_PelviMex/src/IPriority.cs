/*
 * Exposes a priority as a double, so values can be fractional.
 */
namespace PelviMex
{
    public interface IPriority
    {
        double Priority { get;}
    }
}
