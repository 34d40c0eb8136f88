namespace meldanix.models.script.conditionalscripts
{
    /// <summary>An entry of a device's script specification: a script to offer, or a group of them.</summary>
    public interface IScriptSpecificationElement
    {
        string Name { get; }
    }
}
