/*
 * Maps a sequence of tracking data strings to a filtered sequence.
 */
using System;
using System.Collections.Generic;

namespace PelviMex.AddOn {
    public interface ITrackingDataFilter {
        IEnumerable<String> DataFilter(IEnumerable<String> trackData);
    }
}
