// A stand-in for NI's RFmx framework, not it.
using System.Collections.Generic;
using NationalInstruments.InstrumentFramework.RFSigAn;

namespace NationalInstruments.InstrumentFramework.RFmx.Mode
{
    /// <summary>
    /// Creates a measurement for a mode; exported to the host with ExportMeasurementFactory.
    /// </summary>
    public interface IMeasurementFactory
    {
        /// <summary>
        /// Gets the name of the measurement.
        /// </summary>
        string MeasurementName { get; }

        /// <summary>
        /// Gets the attribute id of the measurement enabled attribute.
        /// </summary>
        int MeasurementEnabledAttributeIdentifier { get; }

        /// <summary>
        /// Creates the measurement.
        /// </summary>
        IMeasurement CreateMeasurement(IEnumerable<IDriverAttribute> modeAttributes, IMarkerCollection modeMarkerCollection);
    }
}
