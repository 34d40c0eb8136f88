/*
 * Immutable pair of a timestamp and any data object, the element type of DataCollatedEventHandler
 * batches.
 */
using System;

namespace PelviMex
{
    public struct TimeStampedData
    {
        public readonly DateTime TimeStamp;
        public readonly object Data;

        public TimeStampedData(DateTime timeStamp, object data)
        {
            this.TimeStamp = timeStamp;
            this.Data = data;
        }
    }

}
