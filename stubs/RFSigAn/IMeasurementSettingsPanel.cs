// A stand-in for NI's RFSigAn framework, not it.
namespace NationalInstruments.InstrumentFramework.RFSigAn
{
    /// <summary>
    /// The settings panel of a measurement.
    /// </summary>
    public interface IMeasurementSettingsPanel
    {
    }
}
