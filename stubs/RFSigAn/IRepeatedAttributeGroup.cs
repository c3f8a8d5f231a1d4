// A stand-in for NI's RFSigAn framework, not it.
using System.Collections.Generic;

namespace NationalInstruments.InstrumentFramework.RFSigAn
{
    /// <summary>
    /// The attributes and collections of one index of a repeated collection.
    /// </summary>
    public interface IRepeatedAttributeGroup
    {
        /// <summary>
        /// Gets the attributes of the group.
        /// </summary>
        IEnumerable<IDriverAttribute> Attributes { get; }

        /// <summary>
        /// Gets the repeated collections nested in the group.
        /// </summary>
        IEnumerable<IRepeatedAttributesCollection> Collections { get; }
    }
}
