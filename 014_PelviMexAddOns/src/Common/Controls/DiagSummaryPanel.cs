using System.Windows;
using System.Windows.Controls;

namespace PelviMex.AddOns.Common.Controls
{
    /// <summary>
    /// The home page's summary of the diagnostics (in place of the system summary for some customers): the date and
    /// overall result of the last diagnostic run, once the system information is there.
    /// </summary>
    public class DiagSummaryPanel : UserControl
    {
        private readonly TextBlock lastResult = new TextBlock { TextWrapping = TextWrapping.Wrap };

        public DiagSummaryPanel()
        {
            var panel = new StackPanel { Margin = new Thickness(12) };
            panel.Children.Add(new TextBlock { Text = Core.Instance.Localization.GetString("Homebutton.diagntools.title"), FontSize = 16 });
            panel.Children.Add(lastResult);
            Content = panel;

            if (SystemInformationGathered.Instance.IfNotCompleteSubscribe(ShowLastResult))
            {
                ShowLastResult(SystemInformationGathered.Instance);
            }
        }

        private void ShowLastResult(IGoal goal)
        {
            if (Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread)
            {
                Core.Instance.UISynchronization.QueueTask(() => ShowLastResult(goal));
                return;
            }

            var last = Core.Instance.SystemInformation.Hardware.LastDiagnosticResult();
            lastResult.Text = last == null ? "" : last.TimeStamp.ToShortDateString() + ": " + last.OverallResult;
        }
    }
}
