// A stand-in for NI's RFmx framework, not it.
namespace NationalInstruments.InstrumentFramework.RFmx.RFSigAn
{
    /// <summary>
    /// The unit an attribute's value is shown in.
    /// </summary>
    public class DefaultMetricUnitsChecker
    {
        private readonly Units units;

        /// <summary>
        /// Initializes a new instance of the DefaultMetricUnitsChecker class.
        /// </summary>
        public DefaultMetricUnitsChecker(Units units)
        {
            this.units = units;
        }

        /// <summary>
        /// Gets the unit's symbol, empty for none.
        /// </summary>
        public string Symbol
        {
            get { return this.units == Units.Decibels ? "dB" : this.units == Units.Seconds ? "s" : string.Empty; }
        }
    }
}
