/*
 * Recolors a control tree to suit the Windows high-contrast setting. The constructor stores a new
 * Label's default ForeColor as the text color. DisplayColorScheme reads
 * SystemInformation.HighContrast and walks every descendant of the given control, but not the
 * control itself, applying either the stored system color or colors from P5IManager keys. Controls
 * implementing IHighContrastAware are told which mode applies before any type-specific change.
 */
using System.Drawing;
using System.Windows.Forms;
using appupdatercommon.utilities;
using appupdatercore.interfaces;

namespace appupdatercore.utility
{
    public class HighContrasterManager
	{
		#region public interface

		public HighContrasterManager()
		{
			GetControlForColorInHighContrast();
		}

		public void DisplayColorScheme(Control c)
		{
			if (IsHighContrast)
			{
				Logger.Instance.Info("High Contrast Mode Detected");
				HighContrastColor(c);
			}
			else {
				Logger.Instance.Info("Normal Contrast Mode Detected");
				NormalColor(c);
			}
		}

		#endregion

		#region private

		bool IsHighContrast {
			get { return SystemInformation.HighContrast; }
		}
		
		private void HighContrastColor(Control cc)
		{
			// Each child gets the stored text color first, then its type-specific changes, and
			// then its own children are processed.
			foreach (Control c in cc.Controls) {
				c.ForeColor = m_ColorText;
				ChangeControlsForHighContrast(c);
				HighContrastColor (c);
			}
		}

		private void GetControlForColorInHighContrast()
		{
			Label label = new Label();
			m_ColorText = label.ForeColor;
			new ProgressBar();
		}

		private void ChangeControlsForHighContrast(Control c)
		{
		    IHighContrastAware hCA = c as IHighContrastAware;
		    if (hCA != null)
				hCA.SetHighContrast(true);
				
			// Type checks stop at the first match, so a control receives the change for only one
			// of these types.
			Button button = c as Button;
			if (button != null) {
				button.FlatStyle = FlatStyle.Standard;
				return;
			}
			CheckBox check = c as CheckBox;
			if (check != null) {
				check.FlatStyle = FlatStyle.Standard;
				return;
			}
			LinkLabel linkLabel = c as LinkLabel;
			if (linkLabel != null) {
				linkLabel.LinkColor = m_ColorText;
				linkLabel.ForeColor = m_ColorText;
				return;
			}
			ProgressBar progressBar = c as ProgressBar;
			if (progressBar != null) {
				progressBar.ForeColor = m_ColorText;
				return;
			}
			Panel panel = c as Panel;
			if (panel != null) {
				panel.BorderStyle = BorderStyle.FixedSingle;
			}
		}

		private void NormalColor(Control cc)
		{
			foreach (Control c in cc.Controls)
			{
				ChangeControlsForNormalContrast(c);
				NormalColor(c);
			}
		}

		private void ChangeControlsForNormalContrast(Control c)
		{
		    IHighContrastAware hCA = c as IHighContrastAware;
		    if (hCA != null)
		        hCA.SetHighContrast(false);
				
			Button button = c as Button;
			if (button != null) 
			{
				// BorderSize 0 removes the flat border; the foreground color comes from the
				// color.button key.
				button.FlatStyle = FlatStyle.Flat;
                button.FlatAppearance.BorderSize = 0;
				button.ForeColor = LookAndFeelManager.ColorFromString(P5IManager.Instance.Value("color.button"));
				return;
			}
			CheckBox check = c as CheckBox;
			if (check != null) {
				check.FlatStyle = FlatStyle.Flat;
				return;
			}
			// LinkLabel derives from Label but returns before the Label check, so it keeps the
			// button color rather than color.label.
			LinkLabel linkLabel = c as LinkLabel;
			if (linkLabel != null)
			{
				linkLabel.LinkColor = LookAndFeelManager.ColorFromString(P5IManager.Instance.Value("color.button"));
				linkLabel.ForeColor = LookAndFeelManager.ColorFromString(P5IManager.Instance.Value("color.button"));
				return;
			}
			ProgressBar progressBar = c as ProgressBar;
			if (progressBar != null) {
				progressBar.ForeColor = Control.DefaultForeColor;
				return;
			}
			Panel panel = c as Panel;
			if (panel != null) {
				panel.BorderStyle = BorderStyle.None;
				return;
			}
			// The Label branch has no return, so a Label that also implements ITitleLabel ends up
			// with the title color.
			Label label = c as Label;
			if (label != null) {
				label.ForeColor = LookAndFeelManager.ColorFromString(P5IManager.Instance.Value("color.label"));
			}
			ITitleLabel titleLabel = c as ITitleLabel;
			if (titleLabel != null) {
				titleLabel.ForeColor = LookAndFeelManager.ColorFromString(P5IManager.Instance.Value("color.label.title"));
			}
		}

		private Color m_ColorText;

		#endregion
	}
}
