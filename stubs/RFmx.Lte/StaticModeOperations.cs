// A stand-in for NI's RFmx LTE mode, not it.
using NationalInstruments.InstrumentFramework.RFmx.RFSigAn;

namespace NationalInstruments.InstrumentFramework.RFmx.Lte
{
    /// <summary>
    /// The LTE mode's fetches of traces from the instrument.
    /// </summary>
    public static class StaticModeOperations
    {
        /// <summary>
        /// Fetches the PvT signal power trace.
        /// </summary>
        public static AnalogWaveform FetchPvtSignalPowerTrace(InstrumentSession session, string selectorString)
        {
            return session.FetchTrace("PvtSignalPowerTrace", selectorString);
        }

        /// <summary>
        /// Fetches the PvT absolute limit trace.
        /// </summary>
        public static AnalogWaveform FetchPvtAbsoluteLimitTrace(InstrumentSession session, string selectorString)
        {
            return session.FetchTrace("PvtAbsoluteLimitTrace", selectorString);
        }
    }
}
