/*
 * Checks the key rules of ParametersTrack: Add refuses an existing key, Update refuses a missing
 * one and Remove reports false for a missing one, while ToXml writes one parameter element per
 * entry in insertion order.
 */
using System.Linq;
using System.Xml.Linq;
using PelviMex.Utilities.Tracking;
using Xunit;

namespace PelviMex.Utilities.Tests
{
    public class TrackingTests
    {
        public TrackingTests()
        {
            TestCore.Install();
        }

        [Fact]
        public void ParametersKeepTheirKeyRulesAndBecomeParameterElements()
        {
            var track = new ParametersTrack();
            Assert.True(track.Add("os", "10"));
            Assert.False(track.Add("os", "11"));
            Assert.False(track.Update("lang", "en"));
            Assert.True(track.Add("lang", "de"));
            Assert.True(track.Update("lang", "en"));
            Assert.False(track.Remove("none"));
            // The expected XML still holds both entries after this Clear.
            track.Parameters.Clear();

            XElement xml = track.ToXml();

            Assert.Equal("parameters", xml.Name.LocalName);
            Assert.Equal(new[] { "os=10", "lang=en" },
                xml.Elements("parameter").Select(p => (string)p.Attribute("key") + "=" + (string)p.Attribute("value")));
        }
    }
}
