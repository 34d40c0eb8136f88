/*
 * Accepts objects through SubmitData and reports collated data as time-stamped entries through
 * DataCollated.
 */
namespace PelviMex
{
    public interface IDataRedistributor
    {
        void SubmitData(object data);
        event DataCollatedEventHandler DataCollated;
    }
}
