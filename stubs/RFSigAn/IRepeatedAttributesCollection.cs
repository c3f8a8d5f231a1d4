// A stand-in for NI's RFSigAn framework, not it.
using System.Collections.Generic;

namespace NationalInstruments.InstrumentFramework.RFSigAn
{
    /// <summary>
    /// Groups of attributes repeated once per index, such as one per subblock.
    /// </summary>
    public interface IRepeatedAttributesCollection
    {
        /// <summary>
        /// Gets the attribute whose value is the number of groups.
        /// </summary>
        IDriverAttribute CountAttribute { get; }

        /// <summary>
        /// Gets the attribute whose selector string the groups' selector strings extend.
        /// </summary>
        IDriverAttribute IndexAttribute { get; }

        /// <summary>
        /// Gets the groups, one per index below the count attribute's value.
        /// </summary>
        IReadOnlyList<IRepeatedAttributeGroup> Groups { get; }
    }
}
