/*
 * Hosts the activation program: holds the string resource, creates the WPF application and the VelvaVel
 * window, lets Actions.Validate choose the first panel from the licence state and runs the window until a
 * panel ends the process with its exit code.
 */
using System;
using System.Resources;
using System.Windows;
using System.Windows.Controls;

namespace velvavel.controller
{
    public class Controller
    {
        #region Fields
        private static readonly Controller instance = new Controller();

        private IWindow window;
        #endregion

        #region Constructors
        private Controller()
        {
            this.ResourceManager = new ResourceManager("velvavel.Strings", typeof(Controller).Assembly);
        }
        #endregion

        #region Properties
        public static Controller Instance
        {
            get { return instance; }
        }

        public ResourceManager ResourceManager { get; private set; }

        public Window MainWindow
        {
            get { return this.window as Window; }
        }
        #endregion

        #region Methods
        public void Start(string[] args)
        {
            Application application = new Application();
            VelvaVel mainWindow = new VelvaVel();
            this.window = mainWindow;

            Actions.Validate();
            application.Run(mainWindow);

            // Only the panels end the program with success; closing the window counts as a cancel.
            Environment.Exit(1);
        }

        internal void SetContent(UserControl content)
        {
            this.window.SetContent(content);
        }
        #endregion
    }
}
