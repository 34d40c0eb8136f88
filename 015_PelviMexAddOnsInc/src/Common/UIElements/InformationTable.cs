/*
 * Builds rows for a UI table. Overloads that take label and value strings turn them into
 * paragraphs, and all of them end in rows of two or three elements. There are also one-element
 * rows for single content, plain text or a blank line.
 */
using PelviMex.Actions;
using PelviMex.AddOn;
using PelviMex.Utilities.AddOn.Text;
using PelviMex.View;
using PelviMex.AddOn.Text;

namespace PelviMex.AddOns.Inc.Common.UIElements
{
    class InformationTable : UIElementTable
    {
        public void AddRow(string label, string value, string link = null, IAction action = null, string trackingName = "")
        {
            // An action paragraph is added only when both link text and action are given;
            // otherwise the row has two cells.
            AddRow(label, value, (link == null || action == null) ? null : new SimpleParagraph(link, action, trackingName));
        }

        public void AddRow(string label, string value, IParagraph2 paragraph)
        {
            // A null label or value becomes an empty string. Both use the same grey color, and the
            // label is bold.
            AddRow
                (
                    new SimpleParagraph(label ?? "", FontStyle.Bold, new Color(77, 77, 75)),
                    new SimpleParagraph(value ?? "", FontStyle.Regular, new Color(77, 77, 75)),
                    paragraph
                );
        }

        public void AddRow(string label, IParagraph2 value, IParagraph2 paragraph)
        {
            // Only the label is converted (bold, default color); the value paragraph is used as
            // given.
            AddRow(new SimpleParagraph(label ?? "", FontStyle.Bold), value, paragraph);
        }

        public void AddRow(IParagraph2 label, IParagraph2 value, IParagraph2 actions)
        {
            // A null actions value gives a two-element row instead of a row with a null third
            // cell.
            if (actions == null)
            {
                rows.Add( new IUIElement[] { label, value } );
            }
            else
            {
                rows.Add( new IUIElement[] { label, value, actions } );
            }
        }

        public void AddRow(IParagraph2 content)
        {
            rows.Add( new IUIElement[] { content } );
        }

        public void AddRow( string text )
        {
            rows.Add( new IUIElement[] { new SimpleParagraph( text )} );
        }

        public void AddEmptyRow()
        {
            // A blank row is a single paragraph with empty text.
            rows.Add( new IUIElement[] { new SimpleParagraph( "" ) } );
        }
    }
}
