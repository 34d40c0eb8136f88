namespace PelviMex.Utilities.Controllers
{
    /// <summary>
    /// The data context of the main window's refresh button and language box. Their XAML binds no member of it yet.
    /// </summary>
    public class ApplicationRefreshViewModel
    {
    }
}
