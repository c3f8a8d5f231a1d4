// A stand-in for NI's RFmx framework, not it.
using System.Collections.Generic;
using NationalInstruments.InstrumentFramework.RFSigAn;

namespace NationalInstruments.InstrumentFramework.RFmx.RFSigAn
{
    /// <summary>
    /// Keeps a trace available while its measurement and its traces are enabled.
    /// </summary>
    public class MeasurementTraceStateChecker : MeasurementResultStateChecker
    {
        private readonly string traceEnabledTag;

        /// <summary>
        /// Initializes a new instance of the MeasurementTraceStateChecker class.
        /// </summary>
        public MeasurementTraceStateChecker(string measurementEnabledTag, string traceEnabledTag)
            : base(measurementEnabledTag)
        {
            this.traceEnabledTag = traceEnabledTag;
        }

        /// <summary>
        /// Tells whether both enabled attributes among the given attributes are true.
        /// </summary>
        public override bool IsAvailable(IEnumerable<IDriverAttribute> attributes)
        {
            return base.IsAvailable(attributes) && AttributeUtility.GetAttributeFromTag(attributes, this.traceEnabledTag)?.Value is true;
        }
    }
}
