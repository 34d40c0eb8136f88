/*
 * Gives add-ons the core, an external instance, and a call to leave observation mode.
 */
namespace PelviMex.AddOn
{
    public interface IHost
    {
        ICore Core { get; }
        ITypeProvider InstanceExternal { get; }
        void LeaveObservationMode();
    }
}
