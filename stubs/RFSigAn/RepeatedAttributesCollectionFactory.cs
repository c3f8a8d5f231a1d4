// A stand-in for NI's RFSigAn framework, not it.
using System;

namespace NationalInstruments.InstrumentFramework.RFSigAn
{
    /// <summary>
    /// Creates repeated collections.
    /// </summary>
    public static class RepeatedAttributesCollectionFactory
    {
        /// <summary>
        /// Creates a repeated collection with one group per index below the count attribute's value.
        /// </summary>
        public static IRepeatedAttributesCollection CreateRepeatedAttributesCollection(
            IDriverAttribute countAttribute,
            IDriverAttribute indexAttribute,
            Func<IRepeatedAttributesCollection, int, IRepeatedAttributeGroup> creator)
        {
            return new RepeatedAttributesCollection(countAttribute, indexAttribute, creator);
        }
    }
}
