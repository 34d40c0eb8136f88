/*
 * Wraps the given template data in a new full panel element on every call.
 */
namespace PelviMex.AddOns.Templates.Panel
{
	using AddOn;

	public class PanelTemplate : IViewTemplate
	{
		public object CreateUIElement(IViewTemplateData templateData)
		{
			return new WpfPanelElement(templateData);
		}
	}
}
