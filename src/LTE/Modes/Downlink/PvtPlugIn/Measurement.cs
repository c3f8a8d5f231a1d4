using NationalInstruments.InstrumentFramework;
using NationalInstruments.InstrumentFramework.RFmx.RFSigAn;
using NationalInstruments.InstrumentFramework.RFSigAn;
using System.Collections.Generic;
using System.Linq;

namespace NationalInstruments.InstrumentFramework.RFmx.Lte.Pvt.Internal
{
    /// <summary>
    /// Power vs Time measurement for LTE downlink. Attributes, result collections and traces come
    /// from helper classes. The measurement has no scalar results or repeated attribute collections
    /// of its own.
    /// </summary>
    class Measurement : BaseMeasurement
    {
        /// <summary>
        /// Built once per instance. CreateAttributes uses it to find the enabled attribute, so it
        /// must match the tag MeasurementAttributes gives that attribute.
        /// </summary>
        private readonly string measurementEnabledTag = AttributeTag.PvtMeasurementEnabled.ToString();
        /// <summary>
        /// Tags written to the Data Capture Configuration file. An attribute added in
        /// MeasurementAttributes is only captured if its tag is also listed here.
        /// </summary>
        private static readonly AttributeTag[] AttributesForDataCaptureConfiguration =
        {
            AttributeTag.PvtMeasurementEnabled,
            AttributeTag.PvtMeasurementMethod,
            AttributeTag.PvtAveragingEnabled,
            AttributeTag.PvtAveragingCount,
            AttributeTag.PvtAveragingType,
            AttributeTag.PvtOffPowerExclusionBefore,
            AttributeTag.PvtOffPowerExclusionAfter,
            AttributeTag.PvtAllTracesEnabled,
            AttributeTag.PvtNumberOfAnalysisThreads
        };
        private readonly IMeasurementSettingsPanel settingsPanel;
        /// <summary>
        /// Stays null until CreateAttributes runs, so MeasurementEnabledAttribute returns null
        /// before then.
        /// </summary>
        private IDriverAttribute measurementEnabledAttribute;
        /// <summary>
        /// Stays null until CreateTraces runs. After that it holds every created trace, not a
        /// subset.
        /// </summary>
        private IEnumerable<ITrace> defaultVisibleTraces;

        /// <summary>
        /// Initializes a new instance of the Measurement class.
        /// </summary>
        /// <param name="modeAttributes">Specifies the configurable attributes.</param>
        /// <param name="modeMarkerCollection">Specifies the mode marker collection.</param>
        public Measurement(IEnumerable<IDriverAttribute> modeAttributes, IMarkerCollection modeMarkerCollection)
            : base(modeAttributes, modeMarkerCollection)
        {
            this.settingsPanel = new SettingsPanel();
        }

        /// <summary>
        /// Gets the name of the Measurement.
        /// </summary>
        public static string MeasurementName
        {
            get
            {
                return InstrumentFramework.RFSigAn.Resources.Strings.PowerVsTime;
            }
        }

        /// <summary>
        /// Gets the attribute ID of the measurement enabled attribute in the Measurement.
        /// </summary>
        public static int MeasurementEnabledAttributeIdentifier
        {
            get
            {
                // The enabled attribute is created with this ID, and MeasurementFactory reports
                // it. Changing it here changes both.
                return 3182592;
            }
        }

        /// <summary>
        /// Gets the name of the Measurement.
        /// </summary>
        public override string Name
        {
            get { return MeasurementName; }
        }

        /// <summary>
        /// Gets the shortname of the Measurement.
        /// </summary>
        public override string ShortName
        {
            get { return InstrumentFramework.RFSigAn.Resources.Strings.PVT; }
        }

        /// <summary>
        /// Gets the value indicating that this measurement supports multicarrier composite IQ measuremnt.
        /// </summary>
        public override bool SupportsCompositeMeasurement
        {
            get { return true; }
        }

        /// <summary>
        /// Gets the measurement enabled attribute in the Measurement.
        /// </summary>
        public override IDriverAttribute MeasurementEnabledAttribute
        {
            get { return this.measurementEnabledAttribute; }
        }

        /// <summary>
        /// Gets the settings panel for the Measurement.
        /// </summary>
        public override IMeasurementSettingsPanel SettingsPanel
        {
            get
            {
                return this.settingsPanel;
            }
        }

        /// <summary>
        /// Gets the default visible traces for the Measurement.
        /// </summary>
        public override IEnumerable<ITrace> DefaultVisibleTraces
        {
            get { return defaultVisibleTraces; }
        }

        /// <summary>
        /// Gets primary result names for the Measurement.
        /// </summary>
        public override IEnumerable<IDriverAttribute> PrimaryResultsAttributes
        {
            // Always empty, so there are no primary results to show.
            get { return Enumerable.Empty<IDriverAttribute>(); }
        }

        /// <summary>
        /// Creates the configurable attributes for the Measurement.
        /// </summary>
        /// <returns>Collection of attributes.</returns>
        public override IEnumerable<IDriverAttribute> CreateAttributes()
        {
            var attributes = MeasurementAttributes.CreateMeasurementAttributes();
            // Cached for MeasurementEnabledAttribute. Calling CreateAttributes again replaces it
            // with the attribute from the new collection.
            this.measurementEnabledAttribute = RFmx.RFSigAn.AttributeUtility.GetAttributeFromTag(attributes, this.measurementEnabledTag);
            return attributes;
        }

        /// <summary>
        /// Returns a collection of attribute tags that should be included in Data Capture Configuration file.
        /// </summary>
        /// <returns>Attributes tags</returns>
        public override IEnumerable<string> GetDataCaptureConfigurationAttributesTag()
        {
            // Select is lazy, so the tags are converted to strings each time the sequence is
            // enumerated.
            return AttributesForDataCaptureConfiguration.Select(x => x.ToString());
        }

        /// <summary>
        /// Creates the result attributes available for Measurement.
        /// </summary>
        /// <returns>Returns collection of results.</returns>
        public override IEnumerable<IDriverAttribute> CreateResults()
        {
            // Always empty. Results reach the caller only through CreateResultCollections.
            return Enumerable.Empty<IDriverAttribute>();
        }

        /// <summary>
        /// Creates the Measurement results formatter.
        /// </summary>
        /// <returns>ResultsFormatter.</returns>
        public override IMeasurementResultsFormatter CreateResultsFormatter()
        {
            return new MeasurementResultsFormatter();
        }

        /// <summary>
        /// Creates the Measurement collection of repeated attributes .
        /// </summary>
        /// <returns>Collection of attribute collections.</returns>
        public override IEnumerable<IRepeatedAttributesCollection> CreateAttributeCollections()
        {
            return Enumerable.Empty<IRepeatedAttributesCollection>();
        }
        /// <summary>
        /// Creates the Measurement collection of repeated result attributes .
        /// </summary>
        /// <returns>Collection of attribute collections.</returns>
        public override IEnumerable<IRepeatedAttributesCollection> CreateResultCollections()
        {
            return MeasurementResultsCollections.CreateResultsCollections();
        }

        /// <summary>
        /// Returns a collection of default visible traces.
        /// </summary>
        /// <param name="modeAttributes">Specifies the configurable attributes.</param>
        /// <param name="measurementResultCollections">Measurement's result attributes</param>
        /// <param name="markerCollection">Mode marker collection</param>
        /// <returns>Collection of created traces</returns>
        public override IEnumerable<ITrace> CreateTraces(IEnumerable<IDriverAttribute> modeAttributes, IEnumerable<IRepeatedAttributesCollection> measurementResultCollections, IMarkerCollection markerCollection)
        {
            var traces = MeasurementTraces.CreateMeasurementTraces(modeAttributes, measurementResultCollections, markerCollection);
            // The same collection returned to the caller becomes the default visible set, so every
            // created trace starts visible.
            this.defaultVisibleTraces = traces;
            return traces;
        }
    }
}
