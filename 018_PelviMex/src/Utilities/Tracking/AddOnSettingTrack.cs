/*
 * Records one add-on setting change as a single element with four attributes: the add-on uuid, the
 * setting key, and its current and previous values. Only the uuid is passed through
 * NameUtility.GetValidName. Previous defaults to "none" when omitted. Every value must be
 * non-null, because the XAttribute constructor rejects a null value.
 */
using System.Xml.Linq;
using PelviMex.Utilities.Ui;

namespace PelviMex.Utilities.Tracking
{
    public class AddOnSettingTrack : IXmlProvider
    {
        private readonly string _uuid;
        private readonly string _key;
        private readonly string _currentValue;
        private readonly string _previousValue;

        public AddOnSettingTrack(string uuid, string key, string currentValue, string previousValue = "none")
        {
            _uuid = uuid;
            _key = key;
            _currentValue = currentValue;
            _previousValue = previousValue;
        }

        public XElement ToXml(string elementName = "addonsetting")
        {
            return new XElement(elementName,
                                new XAttribute("uuid", NameUtility.GetValidName(_uuid)),
                                new XAttribute("key", _key),
                                new XAttribute("current", _currentValue),
                                new XAttribute("previous", _previousValue));
        }
    }
}
