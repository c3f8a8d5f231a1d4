// A stand-in for NI's RFmx framework, not it.
using System.Collections.Generic;
using NationalInstruments.InstrumentFramework.RFSigAn;

namespace NationalInstruments.InstrumentFramework.RFmx.RFSigAn
{
    /// <summary>
    /// Creates traces.
    /// </summary>
    public static class TraceFactory
    {
        /// <summary>
        /// Creates a Power vs Time trace.
        /// </summary>
        public static ITrace CreatePvtTrace(
            IRepeatedAttributesCollection repeatedAttributesCollection,
            IDriverAttribute numberOfIntervalsAttribute,
            IEnumerable<IDriverAttribute> parentAttributes,
            string label,
            ConfigurationLexicon configurationLexicon)
        {
            return new Trace(label, repeatedAttributesCollection, parentAttributes);
        }
    }
}
