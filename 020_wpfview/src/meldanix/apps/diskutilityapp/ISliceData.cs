namespace meldanix.apps.diskutilityapp
{
    /// <summary>
    /// One share of a chart: its name, its size, its colour and the text shown for it.
    /// </summary>
    public interface ISliceData
    {
        string Name { get; }
        double Value { get; }
        PelviMex.View.Color Color { get; }
        string Tooltip { get; }
        bool Visible { get; }
    }
}
