namespace meldanix.models.script.conditionalscripts
{
    /// <summary>An entry of a device's script specification: a script to choose, or a group of them.</summary>
    public interface IScriptSpecificationElement
    {
        string Key { get; }
        string Name { get; }
    }
}
