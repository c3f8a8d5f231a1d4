// A stand-in for NI's RFmx framework, not it.
namespace NationalInstruments.InstrumentFramework.RFmx.RFSigAn
{
    /// <summary>
    /// The kinds of trace the host configures.
    /// </summary>
    public enum ConfigurationLexicon
    {
        PVTTrace
    }
}
