/*
 * Code-behind for a settings pane that only loads its XAML-defined content through
 * InitializeComponent and has no logic of its own.
 */
using PelviMex.View;
using wpfview.views.controls.items;

namespace wpfview.views.pages.settings
{
    /// <summary>
    /// Interaction logic for IncPerformancMonitoring.xaml
    /// </summary>
    public partial class IncPerformancMonitoring : ApplicationSettingPane
    {
        public IncPerformancMonitoring()
        {
            InitializeComponent();
        }
    }
}
