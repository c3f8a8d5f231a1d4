// A stand-in for NI's RFmx framework, not it.
namespace NationalInstruments.InstrumentFramework.RFmx.RFSigAn
{
    /// <summary>
    /// Fetches a trace from the instrument.
    /// </summary>
    public delegate AnalogWaveform FetchAnalogWaveformDelegate(InstrumentSession session, string selectorString);
}
