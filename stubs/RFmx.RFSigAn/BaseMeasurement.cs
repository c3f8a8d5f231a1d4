// A stand-in for NI's RFmx framework, not it.
using System.Collections.Generic;
using NationalInstruments.InstrumentFramework.RFSigAn;

namespace NationalInstruments.InstrumentFramework.RFmx.RFSigAn
{
    /// <summary>
    /// The base of an RFmx measurement.
    /// </summary>
    public abstract class BaseMeasurement : IMeasurement
    {
        /// <summary>
        /// Initializes a new instance of the BaseMeasurement class.
        /// </summary>
        protected BaseMeasurement(IEnumerable<IDriverAttribute> modeAttributes, IMarkerCollection modeMarkerCollection)
        {
        }

        /// <inheritdoc />
        public abstract string Name { get; }

        /// <inheritdoc />
        public abstract string ShortName { get; }

        /// <inheritdoc />
        public abstract bool SupportsCompositeMeasurement { get; }

        /// <inheritdoc />
        public abstract IDriverAttribute MeasurementEnabledAttribute { get; }

        /// <inheritdoc />
        public abstract IMeasurementSettingsPanel SettingsPanel { get; }

        /// <inheritdoc />
        public abstract IEnumerable<ITrace> DefaultVisibleTraces { get; }

        /// <inheritdoc />
        public abstract IEnumerable<IDriverAttribute> PrimaryResultsAttributes { get; }

        /// <inheritdoc />
        public abstract IEnumerable<IDriverAttribute> CreateAttributes();

        /// <inheritdoc />
        public abstract IEnumerable<string> GetDataCaptureConfigurationAttributesTag();

        /// <inheritdoc />
        public abstract IEnumerable<IDriverAttribute> CreateResults();

        /// <inheritdoc />
        public abstract IMeasurementResultsFormatter CreateResultsFormatter();

        /// <inheritdoc />
        public abstract IEnumerable<IRepeatedAttributesCollection> CreateAttributeCollections();

        /// <inheritdoc />
        public abstract IEnumerable<IRepeatedAttributesCollection> CreateResultCollections();

        /// <inheritdoc />
        public abstract IEnumerable<ITrace> CreateTraces(IEnumerable<IDriverAttribute> modeAttributes, IEnumerable<IRepeatedAttributesCollection> measurementResultCollections, IMarkerCollection markerCollection);
    }
}
