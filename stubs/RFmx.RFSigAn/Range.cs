// A stand-in for NI's RFmx framework, not it.
using System.Globalization;

namespace NationalInstruments.InstrumentFramework.RFmx.RFSigAn
{
    /// <summary>
    /// The values an attribute takes; one outside is refused.
    /// </summary>
    public class Range
    {
        private readonly double minimum;
        private readonly double maximum;

        /// <summary>
        /// Initializes a new instance of the Range class.
        /// </summary>
        public Range(double minimum, double maximum)
        {
            this.minimum = minimum;
            this.maximum = maximum;
        }

        /// <summary>
        /// Tells whether a value is within the range.
        /// </summary>
        public bool Contains(double value)
        {
            return !(value < this.minimum || value > this.maximum);
        }

        /// <summary>
        /// Returns the range as text.
        /// </summary>
        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "{0} to {1}", this.minimum, this.maximum);
        }
    }
}
