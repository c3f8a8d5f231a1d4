// A stand-in for NI's RFSigAn framework, not it.
namespace NationalInstruments.InstrumentFramework.RFSigAn.Resources
{
    /// <summary>
    /// The framework's strings.
    /// </summary>
    public static class Strings
    {
        public const string PowerVsTime = "Power vs Time";
        public const string PVT = "PvT";
        public const string TraceLabel = "PvT Trace";
    }
}
