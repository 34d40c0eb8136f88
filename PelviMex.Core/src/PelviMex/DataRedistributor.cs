using System;

namespace PelviMex
{
    /// <summary>
    /// Hands the data the program submits (tracking XML, usage strings, settings changes), stamped with the time it
    /// came in, on to every receiver registered on DataCollated. Data that comes while no receiver is registered is dropped.
    /// </summary>
    public class DataRedistributor : IDataRedistributor
    {
        public event DataCollatedEventHandler DataCollated;

        public void SubmitData(object data)
        {
            DataCollatedEventHandler receivers = DataCollated;
            if (receivers != null)
            {
                receivers(new[] { new TimeStampedData(DateTime.Now, data) });
            }
        }
    }
}
