/*
 * Builds view-model trees for a detailed test log from a stream of section, device and property
 * callbacks, and attaches test results to devices that also appear in the assigned script. Each
 * section gets a fresh untitled root device, and EndSection adds the category to Categories with
 * the root's children as its diagnostics. Device and property callbacks nest under cursor fields,
 * and each End call moves a cursor back up by searching the tree from its root for the node's
 * parent. Tests for a device are built by running a TestResultIterator with a new TestProvider for
 * each multi-pass run.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using zalnono;
using PelviMex.Actions;
using meldanix.models.script;
using meldanix.models.script.scriptresult;
using meldanix.models.sysinfo.page;
using wpfview.views.pages.testing.scriptresult.RENBELIX.detailedtestlog.devicecontrol;
using wpfview.views.pages.testing.scriptresult.RENBELIX.detailedtestlog.hardwarediagnosticscontrol;
using wpfview.views.pages.testing.scriptresult.RENBELIX.detailedtestlog.propertycontrol;
using wpfview.views.pages.testing.scriptresult.RENBELIX.detailedtestlog.testcontrol;

namespace wpfview.views.pages.testing.scriptresult.RENBELIX.detailedtestlog.data
{
    public class SysinfoProvider : ISysinfoPageHandler
    {
        #region fields

        /// <summary>
        /// Category under construction, set by HandleSectionImp; EndSection dereferences it, so a
        /// section must be started first.
        /// </summary>
        private HardwareDiagnosticsViewModel _category;
        private DeviceViewModel _deviceTree;
        /// <summary>
        /// Device that receives the next child device and the next properties; it is a node of the
        /// tree, not a number.
        /// </summary>
        private DeviceViewModel _currentDeviceIndex;
        /// <summary>
        /// Property that receives the next property as a child; null means the next property opens
        /// a new top-level group on the current device.
        /// </summary>
        private PropertyViewModel _currentPropertyIndex;
        private readonly List<HardwareDiagnosticsViewModel> _sysinfo = new List<HardwareDiagnosticsViewModel>();
        /// <summary>
        /// Devices of the script, filled by the Script setter and matched against incoming devices
        /// in HandleDevice.
        /// </summary>
        private readonly List<Device> _testedDevices = new List<Device>();
        private Script _script;

        #endregion

        #region Properties

        public Script Script
        {
            private get => _script;
            set
            {
                _script = value;
                // A null script clears the matched devices; a non-null script appends the unique
                // devices ScriptUtility finds in it.
                if (value == null)
                {
                    _testedDevices.Clear();
                    return;
                }
                ScriptUtility.GetUniqueDevices(Script).ForEach(_testedDevices.Add);
            }
        }

        public List<HardwareDiagnosticsViewModel> Categories => _sysinfo;

        #endregion

        #region API

        public void IterationCompleted()
        {
        }

        public void HandleSection(string title, string description, string imageName, string trackName) => HandleSectionImp(title);

        public void HandleSection(string title, string description, string imageName) => HandleSectionImp(title);

        private void HandleSectionImp(string title)
        {
            _deviceTree = new DeviceViewModel
            {
                SubDevices = new ObservableCollection<DeviceViewModel>()
            };
            _currentDeviceIndex = _deviceTree;

            _category = new HardwareDiagnosticsViewModel { Title = title };
        }
        
        public void EndSection()
        {
            // Only the root's children are shown; the untitled root itself is not part of the
            // category.
            _category.Diagnostics = _deviceTree.SubDevices;
            _sysinfo.Add(_category);
        }

        public void HandleDevice(string title, Device device)
        {
            var deviceToUse = new DeviceViewModel
            {
                Title = title,
                Properties = new ObservableCollection<PropertyViewModel>(),
                SubDevices = new ObservableCollection<DeviceViewModel>()
            };

            // The new device nests under the current one and becomes current, so its properties
            // and sub-devices go inside it; the property cursor is reset so its first property
            // opens a new group.
            _currentDeviceIndex.SubDevices.Add(deviceToUse);
            _currentDeviceIndex = deviceToUse;
            _currentPropertyIndex = null;
                        
            // Tests are attached only when a script is set and the device matches one of its
            // unique devices through operatorEquals.
            if (Script == null) return;

            var currentDevice = _testedDevices.FirstOrDefault(d => d.operatorEquals(device));
            if (currentDevice == null) return;

            deviceToUse.Tests = new ObservableCollection<TestViewModel>();
            // Each run gets its own TestProvider; after Start, its collected tests are appended,
            // so the device lists the tests of every run in turn.
            foreach (var multiPassTestRun in ScriptUtility.GetMultiPassTestRunsForDevice(Script, currentDevice))
            {
                var testProvider = new TestProvider();
                var testResultIterator = new TestResultIterator(multiPassTestRun, Script, testProvider);
                testResultIterator.Start();
                testProvider.Tests.ForEach(deviceToUse.Tests.Add);
            }
        }

        public void EndDevice()
        {
            // At the root there is no parent to return to, so extra EndDevice calls are ignored.
            if (_currentDeviceIndex == _deviceTree) return;
            _currentDeviceIndex = FindParentDevice(_deviceTree) ?? _deviceTree;
        }

        /// <summary>
        /// Depth-first search from the root for the node holding the current device. Example: with
        /// root, A under root and B under A, and B current, root's children lack B, recursion into
        /// A finds B and returns A. Null when nothing holds it, so EndDevice falls back to the
        /// root.
        /// </summary>
        private DeviceViewModel FindParentDevice(DeviceViewModel device)
        {
            return device.SubDevices.Any(x => x == _currentDeviceIndex)
                ? device
                : device.SubDevices.Select(FindParentDevice)
                    .FirstOrDefault(x => x != null);
        }

        public void HandleProperty(string key, string title, string value, string guid, bool isDetailedInfo) =>
            HandlePropertyImp(title, value);

        /// <summary>
        /// Table values are not displayed; only the title is kept and Value stays null.
        /// </summary>
        public void HandleProperty(string key, string title, Table value, string guid, bool isDetailedInfo) =>
            HandlePropertyImp(title);

        private void HandlePropertyImp(string title, string value = null)
        {
            var currentProp = new PropertyViewModel
            {
                Title = title,
                Value = value
            };

            // A property opening a group is wrapped in a new untitled property holding it as the
            // only child, and that wrapper goes into the device's Properties.
            if (_currentPropertyIndex == null)
            {
                var newParentProperty = new PropertyViewModel {Children = new ObservableCollection<PropertyViewModel> {currentProp}};
                _currentDeviceIndex.Properties.Add(newParentProperty);
            }
            else
            {
                _currentPropertyIndex.Children.Add(currentProp);
            }

            // The new property becomes the cursor, so further properties nest beneath it until
            // EndProperty.
            _currentPropertyIndex = currentProp;
        }

        public void EndProperty()
        {
            // Moves the cursor to its parent. Trace: HandleProperty(a) creates wrapper W holding
            // a; EndProperty finds W as parent, so HandleProperty(b) adds b to W beside a. Ending
            // W itself yields null, so the next property opens a new wrapper.
            _currentPropertyIndex = _currentDeviceIndex.Properties.Select(FindParentProperty).FirstOrDefault(x => x != null);
        }

        private PropertyViewModel FindParentProperty(PropertyViewModel property)
        {
            return property.Children.Any(x => x == _currentPropertyIndex)
                ? property
                : property.Children.Select(FindParentProperty)
                    .FirstOrDefault(x => x != null);
        }

        //Currently not handled. This is fine.
        public void HandleTool(string title, string description, string trackingId, IAction action) { }

        public bool CanHandleNonUISection => true;

        #endregion
    }
}
