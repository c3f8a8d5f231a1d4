// A stand-in for NI's RFSigAn framework, not it.
namespace NationalInstruments.InstrumentFramework.RFSigAn
{
    /// <summary>
    /// An attribute as a settings panel shows it.
    /// </summary>
    public interface IViewModelAttribute
    {
        /// <summary>
        /// Gets the group the attribute is shown in.
        /// </summary>
        string Group { get; }

        /// <summary>
        /// Gets the attribute.
        /// </summary>
        IDriverAttribute Attribute { get; }
    }
}
