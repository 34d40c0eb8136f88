/*
 * Exposes a background's opacity as a double.
 */
namespace PelviMex.AddOn
{
    public interface IBackground
    {
        double Opacity { get; }
    }
}
