// A stand-in for NI's RFmx LTE mode, not it.
namespace NationalInstruments.InstrumentFramework.RFmx.Lte
{
    /// <summary>
    /// The LTE mode's constants; the plug-in only names the class.
    /// </summary>
    public static class Constants
    {
    }
}
