/*
 * Lists three states; NotSet is declared last, so a default value of this enum is Error.
 */
namespace PelviMex.CustomControls
{
    public enum TextBoxStatusEnum
    {
        Error,
        Success,
        NotSet
    }
}
