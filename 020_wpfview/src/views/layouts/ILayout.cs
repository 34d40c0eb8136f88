/*
 * Layout with header, page, link, sub-link and footer panel slots; the footer control and every
 * visibility flag are write-only.
 */
using System.Windows;

namespace wpfview.views.layouts
	{
	public interface ILayout
		{
		FrameworkElement HeaderPanelControl { get; set; }
		FrameworkElement PagePanelControl { get; set; }
		FrameworkElement LinkPanelControl { get; set; }
		FrameworkElement SubLinkPanelControl { get; set; }
		FrameworkElement FooterPanelControl { set; }

		bool HeaderVisible { set; }
		bool LinkPanelVisible { set; }
		bool SubLinkPanelVisible { set; }
		bool FooterVisible { set; }

		bool Visible { set; }
		}
	}
