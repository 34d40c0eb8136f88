/*
 * Wraps the given template data in a new critical alert panel element on every call.
 */
namespace PelviMex.AddOns.Templates.Panel
{
	using AddOn;

	public class CriticalPanelTemplate : IViewTemplate
	{
		public object CreateUIElement(IViewTemplateData templateData)
		{
			return new WpfCriticalPanelElement(templateData);
		}
	}
}
