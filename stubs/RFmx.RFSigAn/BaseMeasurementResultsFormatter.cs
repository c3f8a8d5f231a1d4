// A stand-in for NI's RFmx framework, not it.
using NationalInstruments.InstrumentFramework.RFSigAn;

namespace NationalInstruments.InstrumentFramework.RFmx.RFSigAn
{
    /// <summary>
    /// The base of a measurement's results formatter.
    /// </summary>
    public class BaseMeasurementResultsFormatter : IMeasurementResultsFormatter
    {
    }
}
