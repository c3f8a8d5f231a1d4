// A stand-in for NI's RFmx framework, not it.
using System.Collections.Generic;
using System.Linq;
using NationalInstruments.InstrumentFramework.RFSigAn;

namespace NationalInstruments.InstrumentFramework.RFmx.RFSigAn
{
    /// <summary>
    /// Finds attributes and builds selector strings.
    /// </summary>
    public static class AttributeUtility
    {
        /// <summary>
        /// Finds the first attribute with a tag.
        /// </summary>
        public static IDriverAttribute GetAttributeFromTag(IEnumerable<IDriverAttribute> attributes, string tag)
        {
            return attributes.FirstOrDefault(attribute => attribute.Tag == tag);
        }

        /// <summary>
        /// Copies the selector of a parent index attribute and adds a specifier to it.
        /// </summary>
        public static IDictionary<string, int> AppendSelectorString(IDriverAttribute parentIndexAttribute, string specifierName, int index)
        {
            return new Dictionary<string, int>(((RFmxAttribute)parentIndexAttribute).Selector) { { specifierName, index } };
        }
    }
}
