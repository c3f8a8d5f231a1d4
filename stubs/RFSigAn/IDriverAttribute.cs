// A stand-in for NI's RFSigAn framework, not it.
using System.Collections.Generic;

namespace NationalInstruments.InstrumentFramework.RFSigAn
{
    /// <summary>
    /// An attribute that the host shows, sets and reads.
    /// </summary>
    public interface IDriverAttribute
    {
        /// <summary>
        /// Gets the label shown for the attribute.
        /// </summary>
        string Label { get; }

        /// <summary>
        /// Gets the tag that names the attribute.
        /// </summary>
        string Tag { get; }

        /// <summary>
        /// Gets or sets the value of its kind: bool, long for an enum, int, double or a waveform.
        /// Text that is set is read for that kind, an enum's by its defined name.
        /// </summary>
        object Value { get; set; }

        /// <summary>
        /// Gets the value as the host shows it.
        /// </summary>
        string DisplayValue { get; }

        /// <summary>
        /// Tells whether the attribute is available now among the given attributes.
        /// </summary>
        bool IsAvailable(IEnumerable<IDriverAttribute> attributes);
    }
}
