/*
 * Hosts the activation window: a centred, draggable frame whose grid shows one panel at a time,
 * set through SetContent.
 */
using velvavel.controller;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace velvavel
{
    /// <summary>
    /// Interaction logic for VelvaVel.xaml
    /// </summary>
    public partial class VelvaVel : Window, IWindow
    {
        #region Constructors
        public VelvaVel()
        {
            InitializeComponent();
            this.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            this.Title = Controller.Instance.ResourceManager.GetString("activation.window.title");
            Utilities.SplashKiller.KillSplashScreens();
        }
        #endregion

        #region Methods
        public void SetContent(UserControl content)
        {
            // Clearing first means each call replaces the shown panel rather than stacking panels.
            this.LayoutGrid.Children.Clear();
            this.LayoutGrid.Children.Add(content);
        }

        private void Border_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove throws unless the left button is down, so only that button drags.
            if (e.LeftButton == MouseButtonState.Pressed)
                this.DragMove();
        }
        #endregion
    }
}
