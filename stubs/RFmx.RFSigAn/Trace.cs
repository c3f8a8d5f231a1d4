// A stand-in for NI's RFmx framework, not it.
using System.Collections.Generic;
using System.Linq;
using NationalInstruments.InstrumentFramework.RFSigAn;

namespace NationalInstruments.InstrumentFramework.RFmx.RFSigAn
{
    /// <summary>
    /// A trace that is available while all its parent attributes are true.
    /// </summary>
    internal class Trace : ITrace
    {
        public Trace(string label, IRepeatedAttributesCollection repeatedAttributesCollection, IEnumerable<IDriverAttribute> parentAttributes)
        {
            this.Label = label;
            this.RepeatedAttributesCollection = repeatedAttributesCollection;
            this.ParentAttributes = parentAttributes;
        }

        public string Label { get; }

        public IRepeatedAttributesCollection RepeatedAttributesCollection { get; }

        public IEnumerable<IDriverAttribute> ParentAttributes { get; }

        public bool IsAvailable
        {
            get { return this.ParentAttributes.All(attribute => attribute?.Value is true); }
        }
    }
}
