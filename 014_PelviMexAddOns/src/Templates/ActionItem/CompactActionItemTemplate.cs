/*
 * Wraps the given template data in a new compact WPF action-item element on every call.
 */
namespace PelviMex.AddOns.Templates.ActionItem
{
	using AddOn;

	public class CompactActionItemTemplate : IViewTemplate
	{
		public object CreateUIElement(IViewTemplateData templateData)
		{
			return new WpfCompactActionItemTemplate(templateData);
		}
	}
}
