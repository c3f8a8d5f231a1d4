// A stand-in for NI's RFmx framework, not it.
using System;
using System.Globalization;

namespace NationalInstruments.InstrumentFramework.RFmx.RFSigAn
{
    /// <summary>
    /// Shows seconds with a metric prefix, such as 10 µs.
    /// </summary>
    public class SecondsFormatter
    {
        private const string Prefixes = "mµnp";

        /// <summary>
        /// Formats seconds.
        /// </summary>
        public string Format(double seconds)
        {
            int prefix = 0;
            while (prefix < Prefixes.Length && seconds != 0 && Math.Abs(seconds) * Math.Pow(1000, prefix) < 1)
            {
                prefix++;
            }

            string prefixText = prefix == 0 ? string.Empty : Prefixes.Substring(prefix - 1, 1);
            return (seconds * Math.Pow(1000, prefix)).ToString("G6", CultureInfo.InvariantCulture) + " " + prefixText + "s";
        }
    }
}
