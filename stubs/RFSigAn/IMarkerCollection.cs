// A stand-in for NI's RFSigAn framework, not it.
namespace NationalInstruments.InstrumentFramework.RFSigAn
{
    /// <summary>
    /// The markers of a mode; the plug-in only hands it on.
    /// </summary>
    public interface IMarkerCollection
    {
    }
}
