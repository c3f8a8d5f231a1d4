// A stand-in for NI's RFSigAn framework, not it.
namespace NationalInstruments.InstrumentFramework
{
    /// <summary>
    /// How a double is shown.
    /// </summary>
    public enum DoubleFormattingMode
    {
        FixedDigitsOfPrecision
    }
}
