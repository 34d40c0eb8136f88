/*
 * Enumerations for form-factor units and horizontal placement of view content.
 */
namespace PelviMex.View
{
    public enum FormFactorUnit
    {
        Small, Normal,
        S,
        Single,
        Double
    }

    public enum HorizontalPlacement
    {
        Left, Right, Center
    }
}
