/*
 * Receives the WPF ContentControl that a container presents.
 */
using System.Windows.Controls;

namespace PelviMex.AddOn {
    public interface IViewContainerPresentation {
        void SetContentControl(ContentControl content);
    }
}
