/*
 * A busy indicator with two modes, chosen once in the constructor from the configured customer.
 * For one fixed name it rotates a viewbox by 15 degrees every 30 ms; otherwise it hides the
 * viewbox and cycles through eight images every 100 ms. A dispatcher timer drives both modes and
 * runs only while the control is visible.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using PelviMex.View;

namespace PelviMex.Utilities.Ui.Presentation
{
    public partial class Spinner : System.Windows.Controls.UserControl
    {
        private readonly ImageSource[] _images;
        int _index = 0;
        readonly DispatcherTimer _timer = new DispatcherTimer();
        
        int _currentAngle;
        readonly int _angleStep;

        public Spinner()
        {
            InitializeComponent();

            bool isRenbelix = (Core.Instance.Configuration.Customer.ToLower() == "torritix");
            // At 15 degrees per 30 ms tick, one full turn takes 24 ticks, or 720 ms. The 8-frame
            // image cycle at 100 ms per frame repeats every 800 ms.
            int gap = isRenbelix ? 30 : 100;
            if (isRenbelix)
            {
                _timer.Tick += TickRENBELIX;
                _currentAngle = 0;
                _angleStep = 15;
            }
            else
            {
                this.CurrentViewbox.Visibility = Visibility.Hidden;

                const int count = 8;
                _images = new ImageSource[count];

                for (int i = 1; i <= count; i++)
                {
                    string imageName = string.Format("spinner\\{0}{1}", "working_", i);
                    // The index is copied on each iteration because the callback would otherwise
                    // capture the single loop variable. Every callback would then see its final
                    // value of 9 instead of filling its own slot, 0 to 7.
                    int index = i - 1;
                    ((IUIFrameworkPresentation)Core.Instance.UIFramework).ImageManager.GetImage(imageName, delegate(ImageSource source)
                    {
                        _images[index] = source;
                    });
                }

                _index = 0;
                _timer.Tick += Tick;
            }

            _timer.Interval = new TimeSpan(0, 0, 0, 0, gap);

            IsVisibleChanged += Spinner_IsVisibleChanged;
        }                
        
        void Spinner_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // The timer is not started in the constructor, so nothing animates until the control
            // first becomes visible.
            if ((bool)e.NewValue)
                _timer.Start();
            else
                _timer.Stop();
        }

        private void Tick(object sender, EventArgs e)
        {
            try
            {
                // Slots whose image has not arrived yet are null, so early frames may show
                // nothing. The modulo keeps the slot in the range 0 to 7; for example, the ninth
                // tick has an index of 8 and shows slot 0.
                this.CurrentImage.Source = _images[_index % (_images.Length)];
                ++_index;
            }
            catch{ }
        }

        private void TickRENBELIX(object sender, EventArgs e)
        {
            try
            {

                CurrentViewbox.RenderTransform = new RotateTransform(_currentAngle, (CurrentViewbox.Width / 2),(CurrentViewbox.Height / 2));
                // The angle wraps at 360, so 345 plus 15 gives 0. The pivot is the viewbox centre,
                // taken from its Width and Height.
                _currentAngle = (_currentAngle + _angleStep) % 360;
            }
            catch { }
        }

    }
}
