/*
 * A ScrollViewer that lets stylus input, or a left mouse drag while left Ctrl and left Alt are
 * held, drag the content directly and keep scrolling with inertia after release. Pressing records
 * the start point and offsets and samples the pointer's Y every 20 ms. Moving more than 10 px
 * captures the mouse and scrolls by the drag distance. Releasing turns the samples into a velocity
 * that a second timer applies and shrinks by 20% each tick. When the "use.fading.scrollbars"
 * setting is "true", activity shows the scroll bars and a 3-second timer hides them again. The
 * mouse handlers return early for events from a scroll bar's thumb.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Threading;

namespace PelviMex.Utilities.Ui.Presentation
{
    public class TouchCapableScrollViewer : ScrollViewer
    {
        #region Private Fields

        /// <summary>
        /// Offsets at drag start; each move scrolls to these minus the pointer's displacement.
        /// </summary>
        private double _oldHOffset;
        private double _oldVOffset;
        /// <summary>
        /// (-1, -1) means no drag is in progress; the preview move handler checks for it.
        /// </summary>
        private Point _mouseOffset = new Point(-1, -1);
        private bool mouseCaptured;
        /// <summary>
        /// True when the press landed in a scroll bar strip, which stops the drag from capturing
        /// the mouse.
        /// </summary>
        private bool overThumbBar;
        /// <summary>
        /// Sampled at press time and reused on move and release, so releasing the keys mid-drag
        /// does not end the drag.
        /// </summary>
        private bool magicKeyComboPresent;

        /// <summary>
        /// Holds the newest 10 pointer Y samples, about 200 ms of movement at the 20 ms interval.
        /// </summary>
        private readonly Queue<double> offsets = new Queue<double>();
        private readonly DispatcherTimer queueTimer;
        private readonly DispatcherTimer decayTimer;

        private readonly DispatcherTimer scrollBarTimer;
        private readonly bool useFadingBar;
        
        /// <summary>
        /// Inertial scroll step in pixels per decay tick; positive scrolls down.
        /// </summary>
        private double delta;
        /// <summary>
        /// Counts OnMouseMove calls since the bars were last hidden by the timer; the bars appear
        /// only from the third.
        /// </summary>
        private int mouseMoves;

        #endregion

        #region Constructors

        public TouchCapableScrollViewer()
        {
            // Only a case-insensitive "true" turns fading on; a missing or other value leaves it
            // off.
            var useFade = Core.Instance.Configuration.GetSetting("use.fading.scrollbars");
            if (!string.IsNullOrEmpty(useFade))
            {
                if (useFade.ToLowerInvariant() == "true")
                {
                    useFadingBar = true;
                }
            }

            // using DispatcherTimer instead of Timer to properly marshal the ElapsedEvent back to the UI thread
            queueTimer = new DispatcherTimer {Interval = new TimeSpan(0, 0, 0, 0, 20)};
            queueTimer.Tick += QueueTimerElapsed;

            decayTimer = new DispatcherTimer {Interval = new TimeSpan(0, 0, 0, 0, 20)};
            decayTimer.Tick += DecayTimerElapsed;

            // Without fading, scrollBarTimer stays null and Loaded is not hooked. Every use of
            // that timer is guarded by useFadingBar.
            if (!useFadingBar)
            {
                return;
            }

            scrollBarTimer = new DispatcherTimer {Interval = new TimeSpan(0, 0, 3)};
            scrollBarTimer.Tick += ScrollTimerElapsed;

            Loaded += TouchCapableScrollViewer_Loaded;
        }

        private void TouchCapableScrollViewer_Loaded(object sender, RoutedEventArgs e)
        {
            // Starts with the bars hidden unless the pointer or keyboard focus is already inside.
            setScrollBarVisibility(IsMouseOver || IsKeyboardFocusWithin
                                       ? ScrollBarVisibility.Auto
                                       : ScrollBarVisibility.Hidden);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Stops once the step falls below 1 px or would move past either end, but the step is
        /// still applied on that final tick. Example: delta 20 goes 20, 16, 12.8, … and drops below
        /// 1 on the 15th tick, for about 100 px in total.
        /// </summary>
        private void DecayTimerElapsed(object sender, EventArgs e)
        {
            if (Math.Abs(delta) < 1 || VerticalOffset + delta < 0 || (VerticalOffset + delta) > ScrollableHeight)
            {
                decayTimer.Stop();
            }
            ScrollToVerticalOffset(VerticalOffset + delta);
            delta *= 0.8;
        }

        private void QueueTimerElapsed(object sender, EventArgs e)
        {
            // Position is relative to this viewer, so samples stay comparable while the content
            // scrolls.
            offsets.Enqueue(Mouse.GetPosition(this).Y);

            while (offsets.Count > 10)
            {
                offsets.Dequeue();
            }
        }

        /// <summary>
        /// True only for a Border templated inside a Thumb whose own templated parent is a
        /// ScrollBar, that is, the thumb of a scroll bar.
        /// </summary>
        private bool IsScrollBar(object obj)
        {
            var border = obj as Border;
            if (border == null) return false;

            var thumb = border.TemplatedParent as System.Windows.Controls.Primitives.Thumb;

            if (thumb == null) return false;

            return thumb.TemplatedParent is System.Windows.Controls.Primitives.ScrollBar;
        }

        protected override void OnPreviewMouseDown(MouseButtonEventArgs e)
        {
            if (IsScrollBar(e.OriginalSource))
                return;
            
            // before when we have no stylus device, it's probably a mouse
            // pressing left ctrl + left alt as a magic key combo to enable drag for mouse users
            magicKeyComboPresent = Keyboard.IsKeyDown(Key.LeftCtrl) && Keyboard.IsKeyDown(Key.LeftAlt);
            
            if (e.ChangedButton != MouseButton.Left) return;
            // A plain mouse press without the key combo falls through to normal ScrollViewer
            // behaviour.
            if (e.StylusDevice == null && magicKeyComboPresent == false) return;
            
            _mouseOffset = e.GetPosition(this);
            if (!System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
            {
                // Left-to-right: the vertical bar strip is the last VerticalScrollBarWidth before
                // the viewport's right edge plus padding. Example: viewport 300, padding 0, bar 17
                // gives X from 283 to 300. The horizontal bar strip is tested the same way on Y.
                overThumbBar = (ScrollInfo.ViewportWidth + Padding.Right >= _mouseOffset.X &&
                             ScrollInfo.ViewportWidth + Padding.Right <= SystemParameters.VerticalScrollBarWidth + _mouseOffset.X) ||
                            (ScrollInfo.ViewportHeight + Padding.Bottom >= _mouseOffset.Y &&
                             ScrollInfo.ViewportHeight + Padding.Bottom <= SystemParameters.HorizontalScrollBarHeight + _mouseOffset.Y);
            }
            else
            {
                // Right-to-left puts the vertical bar at the left edge, so X from 0 to the bar
                // width counts.
                overThumbBar = ((_mouseOffset.X >= 0 && _mouseOffset.X <= SystemParameters.VerticalScrollBarWidth) ||
                            (ScrollInfo.ViewportHeight + Padding.Bottom >= _mouseOffset.Y &&
                             ScrollInfo.ViewportHeight + Padding.Bottom <= SystemParameters.HorizontalScrollBarHeight + _mouseOffset.Y));
            }
            _oldHOffset = HorizontalOffset;
            _oldVOffset = VerticalOffset;

            // Clearing the samples makes the velocity reflect only this drag, and stopping the
            // decay lets a new press halt an inertial scroll.
            offsets.Clear();
            decayTimer.Stop();
            queueTimer.Start();
            base.OnMouseDown(e);
        }

        protected override void OnPreviewMouseUp(MouseButtonEventArgs e)
        {
            if (IsScrollBar(e.OriginalSource))
                return;

            if (e.ChangedButton != MouseButton.Left) return;
            
            // If the event's Source is not exactly this type, sampling stops and the drag ends
            // without any inertia.
            if (e.Source.GetType() != typeof(TouchCapableScrollViewer))
            {
                queueTimer.Stop();
                _mouseOffset = new Point(-1, -1);
                return;
            }
            
            if (e.StylusDevice == null && magicKeyComboPresent == false) return;

            _mouseOffset = new Point(-1, -1);
            
            // After a real drag the release is marked handled so it does not act as a click on the
            // content.
            if (mouseCaptured)
            {
                e.Handled = true;
                Mouse.Capture(null);
            }
            mouseCaptured = false;

            if (offsets.Count > 0)
            {
                // Average change per sample, first minus last. Example: samples from Y 300 down to
                // 200 over 5 entries give (300 - 200) / 5 = 20, so an upward swipe scrolls down.
                delta = (offsets.First() - offsets.Last())/offsets.Count;
            }
            else
            {
                delta = 0;
            }
            queueTimer.Stop();
            decayTimer.Start();
            base.OnMouseUp(e);
        }

        protected override void OnPreviewMouseMove(MouseEventArgs e)
        {
            if (IsScrollBar(e.OriginalSource))
                return;
            
            if (_mouseOffset == new Point(-1,-1))
                return;
        
            if (e.StylusDevice == null && magicKeyComboPresent == false) return;

            // Capture waits for more than 10 px in either axis, so small movements still reach the
            // content as clicks.
            if (!overThumbBar && !mouseCaptured)
            {
                if (Math.Abs(-e.GetPosition(this).X + _mouseOffset.X) > 10 ||
                    Math.Abs(-e.GetPosition(this).Y + _mouseOffset.Y) > 10)
                {
                    mouseCaptured = true;
                    Mouse.Capture(this);
                }
            }
            if (mouseCaptured)
            {
                // Moving the pointer 50 px up lowers Y by 50 and raises the offset by 50, so the
                // content follows the pointer.
                ScrollToHorizontalOffset(_oldHOffset - e.GetPosition(this).X + _mouseOffset.X);
                ScrollToVerticalOffset(_oldVOffset - e.GetPosition(this).Y + _mouseOffset.Y);
            }
            base.OnMouseMove(e);
        }

        /// <summary>
        /// A Disabled bar is left Disabled, so fading never enables a bar that was turned off.
        /// </summary>
        private void setScrollBarVisibility(ScrollBarVisibility visibility)
        {
            if (VerticalScrollBarVisibility != ScrollBarVisibility.Disabled)
            {
                VerticalScrollBarVisibility = visibility;
            }
            if(HorizontalScrollBarVisibility != ScrollBarVisibility.Disabled)
            {
                HorizontalScrollBarVisibility = visibility;
            }
        }


        protected override void OnMouseLeave(System.Windows.Input.MouseEventArgs e)
        {
            if (IsScrollBar(e.OriginalSource)) return;
            
            if (useFadingBar)
            {
                // Leaving hides the bars at once but does not reset mouseMoves, so one later move
                // shows them again.
                setScrollBarVisibility(ScrollBarVisibility.Hidden);
                scrollBarTimer.Stop();
            }
            base.OnMouseLeave(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (IsScrollBar(e.OriginalSource)) return;
            
            if (useFadingBar)
            {
                mouseMoves++;
                // Ignores the first two move events after a timed hide.
                if (mouseMoves > 2)
                {
                    setScrollBarVisibility(ScrollBarVisibility.Auto);
                    scrollBarTimer.Stop();
                    scrollBarTimer.Start();
                }
            }
            base.OnMouseMove(e);
        }

        protected override void OnGotKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            if (useFadingBar)
            {
                setScrollBarVisibility(ScrollBarVisibility.Auto);
                scrollBarTimer.Stop();
                scrollBarTimer.Start();
            }
            base.OnGotKeyboardFocus(e);
        }

        protected override void OnLostKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            if (useFadingBar)
            {
                setScrollBarVisibility(ScrollBarVisibility.Hidden);
                scrollBarTimer.Stop();
            }
            base.OnLostKeyboardFocus(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (useFadingBar)
            {
                setScrollBarVisibility(ScrollBarVisibility.Auto);
                scrollBarTimer.Stop();
                scrollBarTimer.Start();
            }
            base.OnKeyDown(e);
        }

        protected override void OnScrollChanged(ScrollChangedEventArgs e)
        {
            if (useFadingBar)
            {
                // Only a real offset change counts, not extent or viewport changes.
                if (e.HorizontalChange != 0 || e.VerticalChange != 0)
                {
                    setScrollBarVisibility(ScrollBarVisibility.Auto);
                    scrollBarTimer.Stop();
                    scrollBarTimer.Start();
                }
            }
            base.OnScrollChanged(e);
        }

        private void ScrollTimerElapsed(object sender, EventArgs e)
        {
            scrollBarTimer.Stop();
            // Hides the bars and resets the move count so the next showing again needs three
            // moves.
            setScrollBarVisibility(ScrollBarVisibility.Hidden);
            mouseMoves = 0;
        }
        #endregion
    }
}
