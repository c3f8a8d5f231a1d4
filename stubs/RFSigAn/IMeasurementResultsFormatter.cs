// A stand-in for NI's RFSigAn framework, not it.
namespace NationalInstruments.InstrumentFramework.RFSigAn
{
    /// <summary>
    /// Formats a measurement's values before they are written to the driver.
    /// </summary>
    public interface IMeasurementResultsFormatter
    {
    }
}
