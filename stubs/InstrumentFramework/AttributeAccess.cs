// A stand-in for NI's RFSigAn framework, not it.
namespace NationalInstruments.InstrumentFramework
{
    /// <summary>
    /// Whether the user may set an attribute.
    /// </summary>
    public enum AttributeAccess
    {
        ReadWrite,
        ReadOnly
    }
}
