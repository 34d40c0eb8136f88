namespace PelviMex
{
    /// <summary>The warranty information of this computer has been read.</summary>
    public class WarrantyInfoReady : GoalBase<WarrantyInfoReady>
    {
    }
}
