using System.Collections.ObjectModel;

namespace wpfview.views.pages.testing.scriptresult.RENBELIX.detailedtestlog.propertycontrol
{
    /// <summary>A device property of the test log (title and value) and the properties nested under it.</summary>
    public class PropertyViewModel
    {
        public string Title { get; set; }
        public string Value { get; set; }
        public ObservableCollection<PropertyViewModel> Children { get; set; } = new ObservableCollection<PropertyViewModel>();
    }
}
