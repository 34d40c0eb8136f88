/*
 * Hosts a flow document in a viewer that never scrolls by itself: scrollbars, focus and the
 * context menu are turned off. Mouse-wheel input is forwarded to the nearest enclosing
 * ScrollViewer, which is found by walking logical parents. The forwarding is skipped while any
 * combo box inside the document has its drop-down open, as found by a recursive search of block
 * containers and table cells.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace PelviMex.Utilities.Ui.Presentation
{
    public class AccessibleFlowDocumentScrollViewer: FlowDocumentScrollViewer, PelviMex.View.IAccessible
    {
        public static AccessibleFlowDocumentScrollViewer Create(FlowDocument document)
        {
            var docViewer = new AccessibleFlowDocumentScrollViewer
            {
                Document = document,
                VerticalScrollBarVisibility = ScrollBarVisibility.Disabled,
                HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled,
                ContextMenu = null,
                Focusable = false
            };

            docViewer.PreviewMouseWheel += (sender, e) => ScrollView(docViewer, e);
            // Marking bring-into-view requests as handled stops them bubbling to outer scrollers,
            // so focus changes inside the document do not make the surrounding view jump.
            docViewer.RequestBringIntoView += (s, e) => e.Handled = true;

            return docViewer;
        }

        private static void ScrollView(AccessibleFlowDocumentScrollViewer docViewer, MouseWheelEventArgs e)
        {
            // Disable scrolling if there is an open ComboBox. Otherwise its difficult to scroll the UX.
            if (docViewer.Document != null && ContainsOpenComboBox(docViewer.Document.Blocks))
            {
                // The event is left unhandled here so the open drop-down receives the wheel
                // instead.
                return;
            }

            e.Handled = true;
            const int ScrollAmount = 48;

            var parent = docViewer.Parent as FrameworkElement;
            while (parent != null && !(parent is ScrollViewer))
            {
                parent = parent.Parent as FrameworkElement;
            }

            var scroller = parent as ScrollViewer;
            if (scroller != null)
            {
                // The view moves 48 units per wheel event whatever the delta's size. A delta of
                // +120 or +240 subtracts 48 from the offset, -120 adds 48, and 0 leaves the offset
                // unchanged.
                scroller.ScrollToVerticalOffset(scroller.VerticalOffset - (System.Math.Sign(e.Delta) * ScrollAmount));
            }
        }

        private static bool ContainsOpenComboBox(IEnumerable<Block> blocks)
        {
            if (blocks.OfType<BlockUIContainer>().Any(b => b.Child is ComboBox && (b.Child as ComboBox).IsDropDownOpen))
            {
                return true;
            }

            // Only BlockUIContainer children and table cells are searched. The search recurses
            // into each cell's blocks, so nested tables are covered, but blocks inside sections or
            // lists are not examined.
            return blocks.OfType<Table>().Any(table => table.RowGroups.Any(group => group.Rows.Any(row => row.Cells.Any(c => ContainsOpenComboBox(c.Blocks)))));
        }

        public string OverriddenContent
        {
            get; set;
        }

        protected override AutomationPeer OnCreateAutomationPeer()
        {
            return new AccessibleAutomationPeer(this);
        }
    }
}
