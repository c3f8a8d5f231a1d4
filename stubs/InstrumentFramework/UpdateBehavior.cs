// A stand-in for NI's RFSigAn framework, not it.
namespace NationalInstruments.InstrumentFramework
{
    /// <summary>
    /// When the host updates an attribute from the instrument.
    /// </summary>
    public enum UpdateBehavior
    {
        CommitOnCreate,
        QueryInMeasurementAreaChange,
        SelectorStringSameAs
    }
}
