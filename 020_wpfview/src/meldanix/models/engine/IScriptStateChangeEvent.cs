namespace meldanix.models.engine
{
    /// <summary>One change of a running script: what happened and to which script.</summary>
    public interface IScriptStateChangeEvent
    {
        ScriptEventType Type { get; }
        zalnono.Script Script { get; }
    }
}
