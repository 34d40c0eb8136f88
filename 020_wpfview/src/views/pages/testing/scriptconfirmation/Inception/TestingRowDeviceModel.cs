/*
 * Holds the values for one device row in five readonly fields, which the constructor sets once and
 * nothing changes afterward.
 */
namespace wpfview.views.pages.testing.scriptconfirmation.Inception
{
    public class TestingRowDeviceModel
    {
        public readonly string Name;
        public readonly string Guid;
        public readonly string TypeDescription;
        /// <summary>
        /// IncTestingRowModelFactory fills this from the filter helper's DisplayDevice result.
        /// </summary>
        public readonly bool CanDisplay;
        /// <summary>
        /// IncTestingRowModelFactory fills this from DeviceUtility.CanRunTests.
        /// </summary>
        public readonly bool CanRunTests;
        public TestingRowDeviceModel(string name, string guid, string typeDescription, bool canDisplay, bool canRunTests)
        {
            Name = name;
            Guid = guid;
            TypeDescription = typeDescription;
            CanDisplay = canDisplay;
            CanRunTests = canRunTests;
        }
    }
}
