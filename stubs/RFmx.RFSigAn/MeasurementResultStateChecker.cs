// A stand-in for NI's RFmx framework, not it.
using System.Collections.Generic;
using NationalInstruments.InstrumentFramework.RFSigAn;

namespace NationalInstruments.InstrumentFramework.RFmx.RFSigAn
{
    /// <summary>
    /// Keeps a result available while its measurement is enabled.
    /// </summary>
    public class MeasurementResultStateChecker : DefaultStateChecker
    {
        private readonly string measurementEnabledTag;

        /// <summary>
        /// Initializes a new instance of the MeasurementResultStateChecker class.
        /// </summary>
        public MeasurementResultStateChecker(string measurementEnabledTag)
        {
            this.measurementEnabledTag = measurementEnabledTag;
        }

        /// <summary>
        /// Tells whether the measurement enabled attribute among the given attributes is true.
        /// </summary>
        public override bool IsAvailable(IEnumerable<IDriverAttribute> attributes)
        {
            return AttributeUtility.GetAttributeFromTag(attributes, this.measurementEnabledTag)?.Value is true;
        }
    }
}
