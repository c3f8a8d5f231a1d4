// A stand-in for NI's RFSigAn framework, not it.
using System.Collections.Generic;

namespace NationalInstruments.InstrumentFramework.RFSigAn
{
    /// <summary>
    /// Creates the groups of repeated collections.
    /// </summary>
    public static class RepeatedAttributeGroupFactory
    {
        /// <summary>
        /// Creates a group of attributes and nested collections.
        /// </summary>
        public static IRepeatedAttributeGroup CreateRepeatedAttributeGroup(
            IEnumerable<IDriverAttribute> attributes,
            IEnumerable<IRepeatedAttributesCollection> collections)
        {
            return new RepeatedAttributeGroup(attributes, collections);
        }
    }
}
