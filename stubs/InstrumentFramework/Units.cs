// A stand-in for NI's RFSigAn framework, not it.
namespace NationalInstruments.InstrumentFramework
{
    /// <summary>
    /// The unit of a value.
    /// </summary>
    public enum Units
    {
        None,
        Seconds,
        Decibels
    }
}
