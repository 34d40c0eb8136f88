using PelviMex.AddOn;

namespace PelviMex
{
    /// <summary>
    /// Tracking XML handed to <see cref="IDataRedistributor.SubmitData"/> as it is.
    /// </summary>
    public class RawTrackingData : IRawTrackingData
    {
        public RawTrackingData(string xmlData)
        {
            XmlData = xmlData;
        }

        public string XmlData { get; private set; }
    }
}
