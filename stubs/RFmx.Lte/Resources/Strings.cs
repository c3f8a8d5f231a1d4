// A stand-in for NI's RFmx LTE mode, not it.
namespace NationalInstruments.InstrumentFramework.RFmx.Lte.Resources
{
    /// <summary>
    /// The LTE mode's strings.
    /// </summary>
    public static class Strings
    {
        public const string PvtSignalPowerTrace = "Signal Power";
        public const string PvtAbsoluteLimitTrace = "Absolute Limit";
    }
}
