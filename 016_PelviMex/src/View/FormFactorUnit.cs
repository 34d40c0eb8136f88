namespace PelviMex.View
{
    public enum FormFactorUnit
    {
        Small, Normal
    }

    public enum HorizontalPlacement
    {
        Left, Right, Center
    }
}
