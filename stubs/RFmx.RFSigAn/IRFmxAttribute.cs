// A stand-in for NI's RFmx framework, not it.
using NationalInstruments.InstrumentFramework.RFSigAn;

namespace NationalInstruments.InstrumentFramework.RFmx.RFSigAn
{
    /// <summary>
    /// An attribute of the RFmx driver, read and set by its id at its selector string.
    /// </summary>
    public interface IRFmxAttribute : IDriverAttribute
    {
        /// <summary>
        /// Gets the driver's id of the attribute.
        /// </summary>
        int AttributeId { get; }

        /// <summary>
        /// Gets the selector string, such as LTESignal0/LTEResult0/LTEsubblockResult1/LTEcarrierResult0.
        /// </summary>
        string SelectorString { get; }
    }
}
