/*
 * Holds free-form string key/value parameters and writes them as a parameters element, with one
 * parameter child per pair carrying key and value attributes. Add, Update and Remove enforce their
 * own key rules. When a key is already present or missing, they log a warning and return false
 * instead of throwing.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using PelviMex.Utilities.Linq;

namespace PelviMex.Utilities.Tracking
{
    public class ParametersTrack : IXmlProvider
    {
        private readonly Dictionary<string, string> _parameters;

        private static readonly ILog Log = Core.Instance.GetLogger(typeof(ParametersTrack));

        /// <summary>
        /// Returns a copy, so a caller changing it does not change what ToXml writes; changes must
        /// go through Add, Update or Remove.
        /// </summary>
        public Dictionary<string, string> Parameters
        {
            get
            {
                return new Dictionary<string, string>(_parameters);
            }
        }

        /// <summary>
        /// Keeps track of any information for <see cref="Tracker"/>. Handles the <param name="key"/> and <param name="value"/>.
        /// Turns the <see cref="Dictionary"/>&lt;string, string&gt; into an <see cref="XElement"/> in ToXml function.
        /// </summary>
        public ParametersTrack()
        {
            _parameters = new Dictionary<string, string>();
        }

        /// <summary>
        /// The given dictionary is stored itself, not copied, so later changes the caller makes to
        /// it show up in ToXml. It must be non-null, because every member reads it directly.
        /// </summary>
        public ParametersTrack(Dictionary<string, string> parameters)
        {
            _parameters = parameters;
        }

        /// <summary>
        /// Adds a key-value pair to the Parameters list. Will not add a duplicate key.
        /// </summary>
        /// <param name="key">The parameter's key.</param>
        /// <param name="value">The parameter's value.</param>
        /// <returns>True for success, false for failure.</returns>
        public bool Add(string key, string value)
        {
            // For example, Add("os","10") followed by Add("os","11") keeps "10" and returns false;
            // use Update to change the value.
            if (_parameters.ContainsKey(key))
            {
                Log.Warn("Parameters already define key: " + key);
                return false;
            }

            _parameters.Add(key, value);
            return true;
        }

        /// <summary>
        /// Removes the specified key-value pair from the Parameters list.
        /// </summary>
        /// <param name="key">The key for the parameter you want to remove.</param>
        /// <returns>True for success, false for failure.</returns>
        public bool Remove(string key)
        {
            if (_parameters.ContainsKey(key))
            {
                return _parameters.Remove(key);
            }

            Log.Warn("Parameters does not define key: " + key);
            return false;
        }

        /// <summary>
        /// Updates the specified key-value pair from the Parameters list.
        /// </summary>
        /// <param name="key">The key for the parameter you want to update.</param>
        /// <param name="value">The new value for the key in the pair.</param>
        /// <returns>True for success, false for failure.</returns>
        public bool Update(string key, string value)
        {
            if (!_parameters.ContainsKey(key))
            {
                Log.Warn("Parameters does not define key: " + key);
                return false;
            }

            // Update never adds a key, so a caller that wants to insert or replace must call Add
            // when Update returns false.
            _parameters[key] = value;
            return true;
        }

        public XElement ToXml(string elementName = "parameters")
        {
            var parent = new XElement(elementName);

            _parameters.ForEach(kvp => AddToParent(parent, kvp));

            return parent;
        }

        private static void AddToParent(XContainer parent, KeyValuePair<string, string> pair)
        {
            // The XAttribute constructor rejects null, so a pair with a null value makes ToXml
            // throw; values passed to Add and Update must be non-null.
            parent.Add(new XElement("parameter", new XAttribute("key", pair.Key), new XAttribute("value", pair.Value)));
        }
    }
}
