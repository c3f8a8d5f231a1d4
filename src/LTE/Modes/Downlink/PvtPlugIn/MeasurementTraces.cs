/*
 * Builds the PVT trace from a subblock-then-carrier repeated tree shaped like the results tree,
 * but with hidden, read-only count and index attributes using DefaultStateChecker.
 * CreateMeasurementTraces passes TraceFactory.CreatePvtTrace that tree, the number-of-intervals
 * attribute and the two enabling attributes, all looked up by tag in modeAttributes. Those tags
 * must be present among the mode attributes. Each subblock item holds only a carrier collection.
 * Each carrier item holds two float waveform attributes, signal power and absolute limit, read
 * through StaticModeOperations fetch methods and gated by a checker that takes both the
 * measurement-enabled and all-traces-enabled tags.
 */
#pragma warning disable 1591 // Missing XML comment for publicly visible type or member
using NationalInstruments.InstrumentFramework.RFmx.RFSigAn;
using NationalInstruments.InstrumentFramework.RFSigAn;
using System.Collections.Generic;
using RFmxRes = NationalInstruments.InstrumentFramework.RFmx.Lte.Resources.Strings;
using RFMXConstants = NationalInstruments.InstrumentFramework.RFmx.Lte.Constants;

namespace NationalInstruments.InstrumentFramework.RFmx.Lte.Pvt.Internal
{
    /// <summary>
    /// Create the repeated attribute collections for the results of this plugin.
    /// </summary>
    internal sealed class MeasurementTraces
    {
        /// <summary>
        /// Folder path for the hidden subblock count and index attributes.
        /// </summary>
        const string SubblockFolder = "Subblock";
        /// <summary>
        /// Folder path for the hidden carrier count and index attributes; the waveforms themselves
        /// use an empty folder path.
        /// </summary>
        const string CarrierFolder = "Carrier";
        /// <summary>
        /// Selector keys shared by the dictionaries below. Each count and index selector uses
        /// LTESignal 0, and the index selectors also add LTEResult 0.
        /// </summary>
        const string SignalSpecifier = "LTESignal";
        const string ResultSpecifier = "LTEResult";
        /// <summary>
        /// Used for the subblock index in both the carrier count and carrier index selectors, where
        /// the results tree uses LTEsubblockResult for the index.
        /// </summary>
        const string SubblockSpecifier = "LTEsubblock";
        /// <summary>
        /// Key appended with the carrier index to form the waveform selector, where the results
        /// tree uses LTEcarrierResult.
        /// </summary>
        const string CarrierSpecifier = "LTEcarrier";

        /// <summary>
        /// Enabling tag for all traces; it is checked together with MeasurementEnabledTag by each
        /// waveform's state checker.
        /// </summary>
        static readonly string MeasurementTraceEnabledTag = AttributeTag.PvtAllTracesEnabled.ToString();
        static readonly string MeasurementEnabledTag = AttributeTag.PvtMeasurementEnabled.ToString();
        /// <summary>
        /// Display label for the single trace, read once from the shared resources.
        /// </summary>
        static readonly string TraceLabel = InstrumentFramework.RFSigAn.Resources.Strings.TraceLabel;

        /// <summary>
        /// Returns a list holding exactly one trace. The number-of-intervals attribute and both
        /// enabling attributes are taken from modeAttributes by tag; the other two parameters are
        /// passed in alongside them.
        /// </summary>
        public static IEnumerable<ITrace> CreateMeasurementTraces(
            IEnumerable<IDriverAttribute> modeAttributes,
            IEnumerable<IRepeatedAttributesCollection> modeRepeatedAttributesCollections,
            IMarkerCollection modeMarkerCollection)
        {
            return new List<ITrace>
            {
                TraceFactory.CreatePvtTrace(
                    // repeatedAttributesCollection
                    CreatePvtTraceRepeatedAttributesCollection(),

                    // number of intervals attribute
                    AttributeUtility.GetAttributeFromTag(modeAttributes, AttributeTag.lte_pvt_number_of_intervals.ToString()),

                    // parentAttribute
                    CreateAttributesDeterminingTraceAvailability(modeAttributes),

                    // label
                    TraceLabel,

                    // configurationLexicon
                    ConfigurationLexicon.PVTTrace)
            };
        }

        /// <summary>
        /// A fresh tree is created on each call, so separate callers get separate attribute
        /// instances.
        /// </summary>
        public static IRepeatedAttributesCollection CreatePvtTraceRepeatedAttributesCollection()
        {
            // Read-only and not visible, unlike its counterpart in the results tree. It still uses
            // a 1..int.MaxValue range, so there is always at least one subblock.
            var subblocks = RFmx.RFSigAn.AttributeFactory.CreateIntegerCoercibleAttribute(
                AttributeAccess.ReadOnly, UpdateBehavior.QueryInMeasurementAreaChange, 3145763, // Constants.TagLteNumberOfSubblocks
                new Dictionary<string, int>
                    { { SignalSpecifier, 0 } },
                true, // coercible
                false, // not visible
                "Number of Subblocks", // label
                AttributeTag.lte_pvt_trace_number_of_subblocks.ToString(),
                SubblockFolder, // folder path
                stateChecker: new RFmx.RFSigAn.DefaultStateChecker(),
                numberOfSubblocksMinimum: 1,
                unitsChecker: new RFmx.RFSigAn.DefaultMetricUnitsChecker(Units.None),
                valueRange: new RFmx.RFSigAn.Range(1, int.MaxValue),
                monitoringAllowed: true);

            // Index attribute kept read-only as its own comment requires; CreateSubblockInstance
            // is the per-item callback.
            return InstrumentFramework.RFSigAn.RepeatedAttributesCollectionFactory.CreateRepeatedAttributesCollection(
                subblocks,
                RFmx.RFSigAn.AttributeFactory.CreateEnumAttribute<long>(
                    AttributeAccess.ReadOnly, UpdateBehavior.SelectorStringSameAs, 0, // RFMXConstants.TagLteSubblockIndex
                    new Dictionary<string, int>
                        { { SignalSpecifier, 0 },
                          { ResultSpecifier, 0 } },
                    false, // coercible
                    false, // not visible
                    "Subblock Index", // label
                    AttributeTag.lte_pvt_trace_subblock_index.ToString(),
                    SubblockFolder, // folder path
                    stateChecker: new RFmx.RFSigAn.DefaultStateChecker(),
                    definedValues: new Dictionary<long, string>{ { 0, "0" }},
                    defaultEnumValue: 0,
                    defaultValueSetByDriver: true,
                    // defaultEnumValue will get set when results are fetched, so the default arg is not
                    // important. It's important that the attribute _is_ read only, so the user can't set
                    // it.
                    isDiscoverable: false),
                CreateSubblockInstance);
        }

        /// <summary>
        /// Both waveforms share one specifier dictionary and attribute ID 0. They are told apart by
        /// tag and by fetchAnalogWaveformMethod, which selects the power or limit fetch.
        /// </summary>
        private static List<IDriverAttribute> CreatePvtTraceAttributes(IDriverAttribute parentIndexAttribute, int index)
        {
            // Derived from the carrier index attribute of the enclosing subblock, with the
            // LTEcarrier key and this carrier's index added.
            IDictionary<string, int> specifier = RFmx.RFSigAn.AttributeUtility.AppendSelectorString(
                    parentIndexAttribute, CarrierSpecifier, index);

            // Built fresh for each carrier item.
            List<IDriverAttribute> measurementTraceAttributes = new List<IDriverAttribute>();

            // Power trace
            IRFmxAttribute signalPowerTraceAttribute = RFmx.RFSigAn.AttributeFactory.CreateFloatWaveformAttribute(
                AttributeAccess.ReadWrite, UpdateBehavior.QueryInMeasurementAreaChange, 0,
                specifier, // note this specifier will return an AnalogWaveform that contains all PVT trace points including ones out of result window.
                true,
                RFmxRes.PvtSignalPowerTrace,
                AttributeTag.lte_pvt_signal_power_trace.ToString(),
                string.Empty, // folder path
                stateChecker: new MeasurementTraceStateChecker(MeasurementEnabledTag, MeasurementTraceEnabledTag),
                fetchAnalogWaveformMethod: StaticModeOperations.FetchPvtSignalPowerTrace,
                unitsChecker: new DefaultMetricUnitsChecker(Units.Decibels),
                xAxisUnits: Units.Seconds);

            // Limit trace
            IRFmxAttribute signalLimitTraceAttribute = RFmx.RFSigAn.AttributeFactory.CreateFloatWaveformAttribute(
                AttributeAccess.ReadWrite, UpdateBehavior.QueryInMeasurementAreaChange,
                0, // RFMXConstants.TagSignalLimitTrace
                specifier,    // note this specifier will return an AnalogWaveform that contains all PVT trace points including ones out of result window.
                true,
                RFmxRes.PvtAbsoluteLimitTrace,
                AttributeTag.lte_pvt_signal_limit_trace.ToString(),
                string.Empty, // folder path
                stateChecker: new MeasurementTraceStateChecker(MeasurementEnabledTag, MeasurementTraceEnabledTag),
                fetchAnalogWaveformMethod: StaticModeOperations.FetchPvtAbsoluteLimitTrace,
                unitsChecker: new DefaultMetricUnitsChecker(Units.Decibels),
                xAxisUnits: Units.Seconds);

            // Power trace first, then the limit trace; this list order is the order the carrier
            // group exposes them.
            measurementTraceAttributes.Add(signalPowerTraceAttribute);
            measurementTraceAttributes.Add(signalLimitTraceAttribute);

            return measurementTraceAttributes;
        }

        /// <summary>
        /// Returns the measurement-enabled attribute first and the all-traces-enabled attribute
        /// second. CreatePvtTrace receives them as the attributes that determine trace
        /// availability.
        /// </summary>
        private static IEnumerable<IDriverAttribute> CreateAttributesDeterminingTraceAvailability(
            IEnumerable<IDriverAttribute> modeAttributes)
        {
            return new List<IDriverAttribute>
            {
                AttributeUtility.GetAttributeFromTag(modeAttributes, MeasurementEnabledTag),
                AttributeUtility.GetAttributeFromTag(modeAttributes, MeasurementTraceEnabledTag)
            };
        }

        /// <summary>
        /// Subblock item with no attributes of its own, only the carrier collection for this index;
        /// parent is not read.
        /// </summary>
        private static IRepeatedAttributeGroup CreateSubblockInstance(
            IRepeatedAttributesCollection parent, int index)
        {
            // Zero-capacity empty list; all trace data sits at the carrier level.
            List<IDriverAttribute> attributes = new List<IDriverAttribute>(0);
            List<IRepeatedAttributesCollection> repeatedAttributesCollections =
                CreateCarrierRepeatedAttributesCollection(index);
            return RepeatedAttributeGroupFactory.CreateRepeatedAttributeGroup(
                attributes, repeatedAttributesCollections);
        }

        /// <summary>
        /// index is the subblock index. For subblock 2, the count selector is {LTESignal:0,
        /// LTEsubblock:2} and the index selector is {LTESignal:0, LTEResult:0, LTEsubblock:2}.
        /// </summary>
        private static List<IRepeatedAttributesCollection> CreateCarrierRepeatedAttributesCollection(int index)
        {
            List<IRepeatedAttributesCollection> repeatedAttributeCollections = new List<IRepeatedAttributesCollection>();

            var componentCarriers = RFmx.RFSigAn.AttributeFactory.CreateIntegerCoercibleAttribute(
                AttributeAccess.ReadOnly, UpdateBehavior.QueryInMeasurementAreaChange, 3145743, // RFMXConstants.TagLteNumberOfComponentCarriersBySubblock
                new Dictionary<string, int>
                { 
                    { SignalSpecifier, 0 },
                    { SubblockSpecifier, index }
                },
                true, // coercible
                false, // not visible
                "Number of Component Carriers", // label
                AttributeTag.lte_pvt_trace_number_of_component_carriers.ToString(),
                CarrierFolder, // folder path
                stateChecker: new RFmx.RFSigAn.DefaultStateChecker(),
                numberOfSubblocksMinimum: 1,
                unitsChecker: new RFmx.RFSigAn.DefaultMetricUnitsChecker(Units.None),
                valueRange: new RFmx.RFSigAn.Range(1, int.MaxValue),
                monitoringAllowed: true);

            // Hidden, read-only carrier index; CreateCarrierInstance is the per-item callback, and
            // this attribute becomes its parent.IndexAttribute.
            repeatedAttributeCollections.Add(InstrumentFramework.RFSigAn.RepeatedAttributesCollectionFactory.CreateRepeatedAttributesCollection(
                componentCarriers,
                RFmx.RFSigAn.AttributeFactory.CreateEnumAttribute<long>(
                    AttributeAccess.ReadOnly, UpdateBehavior.SelectorStringSameAs,
                    0, // RFMXConstants.TagLteComponentCarrierIndex
                    new Dictionary<string, int>
                        { { SignalSpecifier, 0 },
                          { ResultSpecifier, 0 },
                          { SubblockSpecifier, index }},
                    false, // coercible
                    false, // not visible
                    "Component Carrier Index", // label
                    AttributeTag.lte_pvt_trace_component_carrier_index.ToString(),
                    CarrierFolder, // folder path
                    stateChecker: new RFmx.RFSigAn.DefaultStateChecker(),
                    definedValues: new Dictionary<long, string>{ { 0, "0" }},
                    defaultEnumValue: 0,
                    defaultValueSetByDriver: true,
                    // defaultEnumValue will get set when results are fetched, so the default arg is not
                    // important. It's important that the attribute _is_ read only, so the user can't set
                    // it.
                    isDiscoverable: false),
                CreateCarrierInstance));

            return repeatedAttributeCollections;
        }

        /// <summary>
        /// Leaf of the trace tree: the two waveform attributes and no nested collections.
        /// </summary>
        private static IRepeatedAttributeGroup CreateCarrierInstance(IRepeatedAttributesCollection parent, int index)
        {
            List<IDriverAttribute> attributes = CreatePvtTraceAttributes(parent.IndexAttribute, index);
            List<IRepeatedAttributesCollection> repeatedAttributesCollections = new List<IRepeatedAttributesCollection>(0);

            return RepeatedAttributeGroupFactory.CreateRepeatedAttributeGroup(
                attributes, repeatedAttributesCollections);
        }

    }
}
#pragma warning restore 1591 // Missing XML comment for publicly visible type or member
