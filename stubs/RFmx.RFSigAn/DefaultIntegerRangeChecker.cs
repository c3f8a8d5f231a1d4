// A stand-in for NI's RFmx framework, not it.
namespace NationalInstruments.InstrumentFramework.RFmx.RFSigAn
{
    /// <summary>
    /// The range of an integer attribute.
    /// </summary>
    public class DefaultIntegerRangeChecker : Range
    {
        /// <summary>
        /// Initializes a new instance of the DefaultIntegerRangeChecker class.
        /// </summary>
        public DefaultIntegerRangeChecker(int minimum, int maximum)
            : base(minimum, maximum)
        {
        }
    }
}
