#pragma warning disable 1591 // Missing XML comment for type or member
namespace NationalInstruments.InstrumentFramework.RFmx.Lte.Pvt.Internal
{
    /// <summary>
    /// Format configuration values before written to RFmx.
    /// </summary>
    internal class MeasurementResultsFormatter
        : RFmx.RFSigAn.BaseMeasurementResultsFormatter
    {
    }
}
#pragma warning restore 1591 // Missing XML comment for type or member
