// A stand-in for NI's RFSigAn framework, not it.
using System.Collections.Generic;

namespace NationalInstruments.InstrumentFramework.RFSigAn
{
    /// <summary>
    /// A trace the host can show: its waveform attributes stand in the groups of its collection.
    /// </summary>
    public interface ITrace
    {
        /// <summary>
        /// Gets the label of the trace.
        /// </summary>
        string Label { get; }

        /// <summary>
        /// Gets the collection that holds the trace's waveform attributes.
        /// </summary>
        IRepeatedAttributesCollection RepeatedAttributesCollection { get; }

        /// <summary>
        /// Gets the attributes that decide whether the trace is available.
        /// </summary>
        IEnumerable<IDriverAttribute> ParentAttributes { get; }

        /// <summary>
        /// Gets whether the trace is available now.
        /// </summary>
        bool IsAvailable { get; }
    }
}
