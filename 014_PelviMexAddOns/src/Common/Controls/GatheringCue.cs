using System.Windows.Controls;
using PelviMex.AddOn;
using PelviMex.Utilities.AddOn;

namespace PelviMex.AddOns.Common.Controls
{
    /// <summary>
    /// Shows that the system information is still being gathered: an indeterminate progress bar. The pages hide it
    /// once the information is there.
    /// </summary>
    public class GatheringCue : UserControl
    {
        public GatheringCue()
        {
            Content = new ProgressBar { IsIndeterminate = true, Height = 12, Margin = new System.Windows.Thickness(20) };
        }
    }

    /// <summary>The gathering cue as an add-on, for the pages of the program (the system information page) to show.</summary>
    [Singleton]
    public class GatheringCueAddOn : SingletonViewElementBase<GatheringCue>, IViewElement
    {
    }
}
