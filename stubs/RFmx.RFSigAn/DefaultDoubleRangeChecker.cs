// A stand-in for NI's RFmx framework, not it.
namespace NationalInstruments.InstrumentFramework.RFmx.RFSigAn
{
    /// <summary>
    /// The range of a double attribute.
    /// </summary>
    public class DefaultDoubleRangeChecker : Range
    {
        /// <summary>
        /// Initializes a new instance of the DefaultDoubleRangeChecker class.
        /// </summary>
        public DefaultDoubleRangeChecker(double minimum, double maximum)
            : base(minimum, maximum)
        {
        }
    }
}
