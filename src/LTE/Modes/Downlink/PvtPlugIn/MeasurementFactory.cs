using NationalInstruments.InstrumentFramework.RFSigAn;
using NationalInstruments.InstrumentFramework.RFmx.Mode;
using System.Collections.Generic;

namespace NationalInstruments.InstrumentFramework.RFmx.Lte.Pvt
{
    /// <summary>
    /// Exposes the Power vs Time Measurement.
    /// </summary>
    [ExportMeasurementFactory("Power vs Time", "Lte")]
    public sealed class MeasurementFactory : IMeasurementFactory
    {
        /// <summary>
        /// Gets the name of the Measurement.
        /// </summary>
        public string MeasurementName
        {
            get
            {
                // Returns the same string as the measurement's Name, and it is available without
                // creating a measurement.
                return Internal.Measurement.MeasurementName;
            }
        }

        /// <summary>
        /// Gets the attribute ID of the measurement enabled attribute in the Measurement.
        /// </summary>
        public int MeasurementEnabledAttributeIdentifier
        {
            get
            {
                // Static on Measurement, so the ID can be read before any measurement exists.
                return Internal.Measurement.MeasurementEnabledAttributeIdentifier;
            }
        }

        /// <summary>
        /// Creates the Measurement for the specific mode.
        /// </summary>
        /// <param name="modeAttributes">The attributes of the mode.</param>
        /// <param name="modeMarkerCollection">The markers of the mode.</param>
        /// <returns>The Measurement.</returns>
        public IMeasurement CreateMeasurement(IEnumerable<IDriverAttribute> modeAttributes, IMarkerCollection modeMarkerCollection)
        {
            // Creates a new instance on every call. Each instance keeps its own cached enabled
            // attribute and traces.
            return new Internal.Measurement(modeAttributes, modeMarkerCollection);
        }
    }
}
