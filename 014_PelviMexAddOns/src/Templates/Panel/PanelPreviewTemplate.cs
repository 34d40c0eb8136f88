/*
 * Wraps the given template data in a new small panel preview element on every call.
 */
namespace PelviMex.AddOns.Templates.Panel
{
	using AddOn;

	public class PanelPreviewTemplate : IViewTemplate
	{
		public object CreateUIElement(IViewTemplateData templateData)
		{
			return new WpfPanelPreviewElement(templateData);
		}
	}
}
