// A stand-in for NI's RFmx framework, not it.
using System.Collections.Generic;
using NationalInstruments.InstrumentFramework.RFSigAn;

namespace NationalInstruments.InstrumentFramework.RFmx.RFSigAn
{
    /// <summary>
    /// Keeps an attribute always available; the other state checkers override it.
    /// </summary>
    public class DefaultStateChecker
    {
        /// <summary>
        /// Tells whether the attribute is available among the given attributes.
        /// </summary>
        public virtual bool IsAvailable(IEnumerable<IDriverAttribute> attributes)
        {
            return true;
        }
    }
}
