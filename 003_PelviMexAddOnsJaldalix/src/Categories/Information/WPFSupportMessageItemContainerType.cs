/*
 * Marker container type with a shared static instance and no members beyond an empty constructor.
 */
using PelviMex.AddOn;
namespace PelviMex.AddOns.Jaldalix.Categories.Information
{
	public class WPFSupportMessageItemContainerType : IViewContainerType, ITypeIsIdentity
	{
		public static readonly IViewContainerType Instance = new WPFSupportMessageItemContainerType();

		public WPFSupportMessageItemContainerType()
		{
		}
	}
}
