using System.Drawing;
using System.Windows.Forms;
using meldanix.models.properties;

namespace meldanix.views.windows.dialogs.carecenter
{
    /// <summary>
    /// The privacy notice of the page styles without their own dialog: the privacy text, or the text on reporting a
    /// possible privacy violation, with OK (and Cancel where the caller allows it).
    /// </summary>
    public class PrivacyNotice : Form
    {
        public PrivacyNotice(bool onlyShowPrivacyInfo, bool allowUserToCancel)
        {
            Text = MeldanixLocalization.GetString("PrivacyNotice.menuitem");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new Size(480, 220);
            Margin = new Padding(20);

            var text = new Label
            {
                Text = MeldanixLocalization.GetString(onlyShowPrivacyInfo ? "PrivacyNotice.learnmore.text" : "PrivacyNotice.violation.text"),
                Dock = DockStyle.Fill,
                Padding = new Padding(12)
            };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 40 };
            var ok = new Button { Text = MeldanixLocalization.GetString("MessageBox.OK"), DialogResult = DialogResult.OK };
            buttons.Controls.Add(ok);
            AcceptButton = ok;
            if (allowUserToCancel)
            {
                var cancel = new Button { Text = MeldanixLocalization.GetString("cancel"), DialogResult = DialogResult.Cancel };
                buttons.Controls.Add(cancel);
                CancelButton = cancel;
            }
            Controls.Add(text);
            Controls.Add(buttons);
        }
    }
}
