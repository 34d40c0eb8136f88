namespace wpfview.views.controls.items
{
    using System;
    using System.Windows.Controls;
    using PelviMex.View;

    /// <summary>
    /// The base of a settings pane that holds no setting of its own: nothing to save or reset.
    /// </summary>
    public class ApplicationSettingPane : UserControl, IApplicationSettingPane
    {
        public bool Savable
        {
            get { return false; }
        }

        public event EventHandler<SavableUpdateEventArgs> SavableUpdated
        {
            add { }
            remove { }
        }

        public void Save()
        {
        }

        public void Reset()
        {
        }

        public void ScrollToSection(string name)
        {
        }
    }
}
