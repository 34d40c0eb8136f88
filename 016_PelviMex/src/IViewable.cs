/*
 * Receives OnViewed when the object is viewed.
 */
namespace PelviMex
{
    public interface IViewable
    {
        void OnViewed();
    }
}
