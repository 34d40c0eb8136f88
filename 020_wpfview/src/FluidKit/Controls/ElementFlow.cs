/*
 * Stand-in for FluidKit's ElementFlow, a third-party 3D items panel that NuGet does not serve (the XAML named it in
 * the maker's "pcduicommon" assembly). No 3D scene: the children are laid out flat, ElementWidth x ElementHeight each,
 * centred and moved sideways by the X of their Layout's Motion (scaled by the element width), the selected one in front.
 * Selecting raises AnimationStarted and AnimationCompleted; the child under the mouse is the HoverItem. Camera is kept
 * for its callers and not rendered.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Media3D;

namespace FluidKit.Controls
{
    public class ElementFlow : Panel
    {
        /// <summary>
        /// Backing field of SelectedIndex; the setter stores any value without a range check.
        /// </summary>
        private int selectedIndex;
        private ViewStateBase layout;

        public ElementFlow()
        {
            // Layout is set here so that ItemRect always has a layout whose Owner points back at
            // this panel.
            Camera = new PerspectiveCamera();
            Layout = new CoverFlow();
            // The hover item is the last child, in Children order, whose IsMouseOver is true; this
            // order can differ from the ZIndex stacking.
            MouseMove += delegate { SetHoverItem(Children.OfType<UIElement>().LastOrDefault(c => c.IsMouseOver)); };
            MouseLeave += delegate { SetHoverItem(null); };
        }

        public event EventHandler AnimationStarted;

        public event AnimationEventHandler AnimationCompleted;

        public event EventHandler HoverItemChanged;

        public PerspectiveCamera Camera { get; private set; }

        public double ElementWidth { get; set; }

        public double ElementHeight { get; set; }

        public double PopoutDistance { get; set; }

        public double ItemGap { get; set; }

        public double FrontItemGap { get; set; }

        public double TiltAngle { get; set; }

        public UIElement HoverItem { get; private set; }

        public ViewStateBase Layout
        {
            get { return layout; }
            // Owner has to be set because GetMotion reads Owner.SelectedIndex.
            set { layout = value; layout.Owner = this; InvalidateArrange(); }
        }

        public int VisibleChildrenCount
        {
            get { return Children.OfType<UIElement>().Count(c => c.Visibility == Visibility.Visible); }
        }

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                // Both events are raised synchronously inside the setter, even when the value is
                // unchanged. InvalidateArrange only schedules a new arrange, so AnimationCompleted
                // fires before the items have moved.
                selectedIndex = value;
                if (AnimationStarted != null)
                {
                    AnimationStarted(this, EventArgs.Empty);
                }
                InvalidateArrange();
                if (AnimationCompleted != null)
                {
                    AnimationCompleted(this, new AnimationEventArgs(value));
                }
            }
        }

        public void SelectAdjacentItem(bool next)
        {
            int index = SelectedIndex + (next ? 1 : -1);
            // The upper bound is the count of visible children, not Children.Count: with 5
            // children of which 2 are collapsed, the highest index this method reaches is 2.
            if (index >= 0 && index < VisibleChildrenCount)
            {
                SelectedIndex = index;
            }
        }

        public int GetIndexOfModel(UIElement item)
        {
            // Returns -1 when the item is not a child of this panel.
            return Children.IndexOf(item);
        }

        public Rect GetItemCoordinates(int index)
        {
            // Uses RenderSize, the size from the last arrange, so the result reflects the most
            // recent layout pass.
            return ItemRect(index, RenderSize);
        }

        protected override Size MeasureOverride(Size availableSize)
        {
            foreach (UIElement child in Children)
            {
                // Every child is measured at the fixed element size, whatever space the panel
                // itself was given.
                child.Measure(new Size(ElementWidth, ElementHeight));
            }
            // An unbounded dimension falls back to the element size, because infinity can't be
            // returned as a desired size.
            return new Size(double.IsInfinity(availableSize.Width) ? ElementWidth : availableSize.Width,
                            double.IsInfinity(availableSize.Height) ? ElementHeight : availableSize.Height);
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            for (int i = 0; i < Children.Count; i++)
            {
                Children[i].Arrange(ItemRect(i, finalSize));
                // Children closer to the selection get a higher ZIndex. With 5 children and
                // selection 2, child 2 gets 5, children 1 and 3 get 4, and children 0 and 4 get 3.
                SetZIndex(Children[i], Children.Count - Math.Abs(i - SelectedIndex));
            }
            return finalSize;
        }

        private Rect ItemRect(int index, Size size)
        {
            // With width 800, ElementWidth 200 and motion X 1.5, x = 300 + 300 = 600; a motion X
            // of 0 centres the item. The vertical position is always centred.
            double x = (size.Width - ElementWidth) / 2 + Layout.GetMotion(index).X * ElementWidth;
            return new Rect(x, (size.Height - ElementHeight) / 2, ElementWidth, ElementHeight);
        }

        private void SetHoverItem(UIElement item)
        {
            // The event is raised only when the hover item actually changes.
            if (item != HoverItem)
            {
                HoverItem = item;
                if (HoverItemChanged != null)
                {
                    HoverItemChanged(this, EventArgs.Empty);
                }
            }
        }
    }
}
