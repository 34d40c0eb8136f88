/*
 * Creates a new panel preview container for each message; SetHost always reports success, and
 * observation mode is always off.
 */
namespace PelviMex.AddOns.ViewContainers
{
	using AddOn;

	[Singleton]
	public class PanelPreviewViewContainerFactory : IViewContainerFactory
	{
		public bool SetHost(IHost host)
		{
			return true;
		}

		public IViewContainer CreateViewContainer(IMessageWrapper message)
		{
			return new PanelPreviewContainer(message);
		}

		public bool ObservationMode
		{
			get
			{
				return false;
			}
		}

		public void OnAfterLoaded()
		{
		}

		public void Dispose()
		{
		}
	}
}
