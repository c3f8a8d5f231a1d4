// A stand-in for NI's RFSigAn framework, not it.
using System.Collections.Generic;

namespace NationalInstruments.InstrumentFramework.RFSigAn
{
    /// <summary>
    /// A measurement of a mode, as the host uses it.
    /// </summary>
    public interface IMeasurement
    {
        /// <summary>
        /// Gets the name of the measurement.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Gets the short name of the measurement.
        /// </summary>
        string ShortName { get; }

        /// <summary>
        /// Gets whether the measurement supports multicarrier composite IQ measurement.
        /// </summary>
        bool SupportsCompositeMeasurement { get; }

        /// <summary>
        /// Gets the attribute that enables the measurement.
        /// </summary>
        IDriverAttribute MeasurementEnabledAttribute { get; }

        /// <summary>
        /// Gets the settings panel of the measurement.
        /// </summary>
        IMeasurementSettingsPanel SettingsPanel { get; }

        /// <summary>
        /// Gets the traces shown by default.
        /// </summary>
        IEnumerable<ITrace> DefaultVisibleTraces { get; }

        /// <summary>
        /// Gets the primary results.
        /// </summary>
        IEnumerable<IDriverAttribute> PrimaryResultsAttributes { get; }

        /// <summary>
        /// Creates the configurable attributes.
        /// </summary>
        IEnumerable<IDriverAttribute> CreateAttributes();

        /// <summary>
        /// Gets the tags of the attributes written to the data capture configuration file.
        /// </summary>
        IEnumerable<string> GetDataCaptureConfigurationAttributesTag();

        /// <summary>
        /// Creates the result attributes.
        /// </summary>
        IEnumerable<IDriverAttribute> CreateResults();

        /// <summary>
        /// Creates the results formatter.
        /// </summary>
        IMeasurementResultsFormatter CreateResultsFormatter();

        /// <summary>
        /// Creates the repeated collections of configurable attributes.
        /// </summary>
        IEnumerable<IRepeatedAttributesCollection> CreateAttributeCollections();

        /// <summary>
        /// Creates the repeated collections of results.
        /// </summary>
        IEnumerable<IRepeatedAttributesCollection> CreateResultCollections();

        /// <summary>
        /// Creates the traces.
        /// </summary>
        IEnumerable<ITrace> CreateTraces(IEnumerable<IDriverAttribute> modeAttributes, IEnumerable<IRepeatedAttributesCollection> measurementResultCollections, IMarkerCollection markerCollection);
    }
}
