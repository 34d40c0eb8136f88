/*
 * A skin hosts client controls in a form and supplies its fonts, margins and chrome width. It
 * creates state panels by type, and it applies the view options that a panel returns from its
 * Initialize call to that panel.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using appupdatercore.models;

namespace appupdatercore.interfaces
{
	public interface ISkin
	{
		void AddClientControl(Control control);
		void Init(Form form);
		void UpdateViewWithStatePanelViewOptions(IStatePanel statePanel, StatePanelViewOptions viewOptions);

		bool AllowBillboards { get; }
		bool AllowLearnMore { get; }
		int ChromeWidth { get; }
		Margins ClientMargins { get; }
		int ComputeClientElementWidth(int left);
		void SetStatePanelType(Type type);
		IStatePanel GetStatePanel(Type type, object[] parameters);
		void AcceptEnabled(bool enabled);
		FontFamily NormalFontFamily { get; }
		Font TitleFont { get; }
		Font PromptFont { get; }
		Font InfoLinkFont { get; }
		Font StatusFont { get; }
		Font ButtonFont { get; }
	}
}
