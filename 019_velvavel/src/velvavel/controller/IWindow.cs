using System.Windows.Controls;

namespace velvavel.controller
{
    /// <summary>
    /// The activation window as the controller sees it: it shows one panel at a time.
    /// </summary>
    public interface IWindow
    {
        void SetContent(UserControl content);
    }
}
