/*
 * Builds a testing row device model from a device.
 */
using zalnono;

namespace wpfview.views.pages.testing.scriptconfirmation.Inception
	{
	public interface ITestingRowModelFactory
		{
		TestingRowDeviceModel BuildTestingRowDevice( Device device );
		}
	}
