/*
 * Returns the core UI framework as the presentation interface, or null otherwise.
 */
using PelviMex;
using PelviMex.View;

namespace PelviMex.Utilities.Ui.Presentation
{
    public class Framework
    {
        public static IUIFrameworkPresentation Get { get { return Core.Instance.UIFramework as IUIFrameworkPresentation; } }
    }
}
