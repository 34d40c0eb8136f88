namespace meldanix.apps.diskutilityapp.PieChart
{
    /// <summary>The colour of the lines around the pie's slices.</summary>
    public enum EdgeColorType
    {
        /// <summary>A darker shade of each slice's colour.</summary>
        PieColorDarker
    }
}
