// A stand-in for NI's RFSigAn framework, not it.
using System.Collections.Generic;

namespace NationalInstruments.InstrumentFramework.RFSigAn
{
    /// <summary>
    /// The attributes and collections of one index of a repeated collection.
    /// </summary>
    internal class RepeatedAttributeGroup : IRepeatedAttributeGroup
    {
        public RepeatedAttributeGroup(IEnumerable<IDriverAttribute> attributes, IEnumerable<IRepeatedAttributesCollection> collections)
        {
            this.Attributes = attributes;
            this.Collections = collections;
        }

        public IEnumerable<IDriverAttribute> Attributes { get; }

        public IEnumerable<IRepeatedAttributesCollection> Collections { get; }
    }
}
