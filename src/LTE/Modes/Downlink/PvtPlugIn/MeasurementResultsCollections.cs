/*
 * Builds the read/write result attributes for the PVT measurement as a two-level repeated tree:
 * one subblock collection whose items each hold one component-carrier collection, and each carrier
 * item holds five per-carrier results. CreateResultsCollections builds the subblock count and
 * index attributes and passes CreateSubblockResultsInstance as the callback that receives the
 * parent collection and an item index. That callback reaches CreateComponentCarrierResultsGroup,
 * which builds the carrier count and index attributes and passes
 * CreateComponentCarrierResultsInstance as the next callback. The carrier callback hands the
 * parent collection's IndexAttribute to CreateComponentCarrierResults, which derives each result's
 * selector from it. Every attribute gets a MeasurementResultStateChecker built from the same
 * PvtMeasurementEnabled tag string.
 */
#pragma warning disable 1591 // Missing XML comment for publicly visible type or member
using System.Collections.Generic;

namespace NationalInstruments.InstrumentFramework.RFmx.Lte.Pvt.Internal
{
    /// <summary>
    /// Create the repeated attribute collections for the results of this plugin.
    /// </summary>
    internal static class MeasurementResultsCollections
    {
        /// <summary>
        /// Folder path for the subblock count and subblock index attributes.
        /// </summary>
        const string SubblockFolder = "Subblock";
        /// <summary>
        /// Folder path for the carrier count attribute, the carrier index attribute and all five
        /// per-carrier results, so carrier-level items are grouped apart from the subblock level.
        /// </summary>
        const string CarrierFolder = "Carrier";

        /// <summary>
        /// Computed once from the enum name and given to every MeasurementResultStateChecker in
        /// this class, so all results here share a single enabling tag.
        /// </summary>
        static readonly string MeasurementEnabledTag = AttributeTag.PvtMeasurementEnabled.ToString();

        /// <summary>
        /// Returns a list with exactly one entry, the subblock collection; carrier collections are
        /// not at this level but nested inside each subblock item.
        /// </summary>
        public static IEnumerable<InstrumentFramework.RFSigAn.IRepeatedAttributesCollection> CreateResultsCollections()
        {
            // Create Signal sub-tree
            List<InstrumentFramework.RFSigAn.IRepeatedAttributesCollection> repeatedAttributeCollections = new List<InstrumentFramework.RFSigAn.IRepeatedAttributesCollection>();

            // Subblock
            var subblocks = RFmx.RFSigAn.AttributeFactory.CreateIntegerCoercibleAttribute(
                AttributeAccess.ReadWrite, UpdateBehavior.QueryInMeasurementAreaChange, 3145763, // LTE_ATTRID_NUMBER_OF_SUBBLOCKS
                new Dictionary<string, int>
                    { { "LTESignal", 0 } },
                true, // coercible
                true, // visible
                "Number of Subblocks", // label
                AttributeTag.lte_pvt_number_of_subblocks.ToString(),
                SubblockFolder, // folder path
                stateChecker: new RFmx.RFSigAn.MeasurementResultStateChecker(MeasurementEnabledTag),
                numberOfSubblocksMinimum: 1,
                unitsChecker: new RFmx.RFSigAn.DefaultMetricUnitsChecker(Units.None),
                valueRange: new RFmx.RFSigAn.Range(1, int.MaxValue),
                monitoringAllowed: true);

            // Pairs the subblock count attribute with a subblock index attribute and the per-item
            // callback. The index attribute's selector adds an LTEResult key that the count
            // attribute's selector lacks. It starts with the single defined value 0 and is
            // read-write, as its own comment requires.
            repeatedAttributeCollections.Add(InstrumentFramework.RFSigAn.RepeatedAttributesCollectionFactory.CreateRepeatedAttributesCollection(
                subblocks,
                RFmx.RFSigAn.AttributeFactory.CreateEnumAttribute<long>(
                    AttributeAccess.ReadWrite, UpdateBehavior.SelectorStringSameAs, 0, // Rfmx.LTE_ATTR_SUBBLOCK_INDEX
                    new Dictionary<string, int>
                        { { "LTESignal", 0 },
                          { "LTEResult", 0 } },
                    false, // coercible
                    true, // visible
                    "Subblock Index", // label
                    AttributeTag.lte_pvt_subblock_index.ToString(),
                    SubblockFolder, // folder path
                    stateChecker: new RFmx.RFSigAn.MeasurementResultStateChecker(MeasurementEnabledTag),
                    definedValues: new Dictionary<long, string>{ { 0, "0" }},
                    defaultEnumValue: 0,
                    // defaultEnumValue will get set when results are fetched, so the default arg is not
                    // important. It's important that the attribute is not read only, so the user can
                    // configure it.
                    defaultValueSetByDriver: true,
                    isDiscoverable: false),
                CreateSubblockResultsInstance));

            // Holds only the subblock collection added above.
            return repeatedAttributeCollections;
        }

        /// <summary>
        /// Builds one subblock item: an empty attribute list plus the carrier collections for this
        /// subblock index, so a subblock carries no results of its own.
        /// </summary>
        public static InstrumentFramework.RFSigAn.IRepeatedAttributeGroup CreateSubblockResultsInstance(
            InstrumentFramework.RFSigAn.IRepeatedAttributesCollection parent, int index)
        {
            // Left empty on purpose; every result value lives one level down, at the carrier
            // level.
            List<InstrumentFramework.RFSigAn.IDriverAttribute> attributes = new List<InstrumentFramework.RFSigAn.IDriverAttribute>();
            // The subblock index becomes the LTEsubblock key of the carrier count selector and the
            // LTEsubblockResult key of the carrier index selector.
            List<InstrumentFramework.RFSigAn.IRepeatedAttributesCollection> repeatedAttributesCollections = CreateSubblockResultsCollections(parent, index);

            return InstrumentFramework.RFSigAn.RepeatedAttributeGroupFactory.CreateRepeatedAttributeGroup(
                attributes, repeatedAttributesCollections);
        }

        /// <summary>
        /// Builds one carrier item, the leaf of the tree. It holds the five result attributes and
        /// an empty, zero-capacity collection list, so nothing nests below a carrier.
        /// </summary>
        public static InstrumentFramework.RFSigAn.IRepeatedAttributeGroup CreateComponentCarrierResultsInstance(
            InstrumentFramework.RFSigAn.IRepeatedAttributesCollection parent, int index)
        {

            // parent.IndexAttribute is the carrier index attribute created in
            // CreateComponentCarrierResultsGroup for the enclosing subblock. Passing it lets each
            // result's selector be derived from that subblock's selector, extended with this
            // carrier's index.
            List<InstrumentFramework.RFSigAn.IDriverAttribute> attributes = CreateComponentCarrierResults(parent.IndexAttribute, index);
            List<InstrumentFramework.RFSigAn.IRepeatedAttributesCollection> repeatedAttributesCollections =
                new List<InstrumentFramework.RFSigAn.IRepeatedAttributesCollection>(0);

            return InstrumentFramework.RFSigAn.RepeatedAttributeGroupFactory.CreateRepeatedAttributeGroup(
                attributes, repeatedAttributesCollections);
        }

        /// <summary>
        /// Returns the results in a fixed order: measurement status, OFF power before, OFF power
        /// after, ON power, burst width. Each attribute calls AppendSelectorString separately with
        /// the same parent attribute, key and index, so each gets its own selector dictionary.
        /// </summary>
        private static List<InstrumentFramework.RFSigAn.IDriverAttribute> CreateComponentCarrierResults(
            InstrumentFramework.RFSigAn.IDriverAttribute parentIndexAttribute, int index)
        {
            // A fresh list is built for each carrier item, so no attribute instance is shared
            // between carriers.
            List<InstrumentFramework.RFSigAn.IDriverAttribute> attributes = new List<InstrumentFramework.RFSigAn.IDriverAttribute>();
            // Status is an enum with 0 labelled "Fail" and 1 labelled "Pass", so the default value
            // 0 shows as "Fail". Unlike the double results, it is marked not discoverable.
            attributes.Add(RFmx.RFSigAn.AttributeFactory.CreateEnumAttribute<long>(
                AttributeAccess.ReadWrite, UpdateBehavior.QueryInMeasurementAreaChange, 3182606, // LTE_ATTR_RESULTS_COMPONENT_CARRIER_MEASUREMENT_STATUS,
                RFmx.RFSigAn.AttributeUtility.AppendSelectorString(parentIndexAttribute, "LTEcarrierResult", index),
                true, // coercible
                true, // visible
                "Measurement Status", // label
                AttributeTag.lte_pvt_carrier_measurement_status.ToString(),
                CarrierFolder, // folder path
                stateChecker: new RFmx.RFSigAn.MeasurementResultStateChecker(MeasurementEnabledTag),
                definedValues: new Dictionary<long, string>
                { { 0, "Fail" },
                  { 1, "Pass" } },
                defaultEnumValue: 0,
                // defaultEnumValue will get set when results are fetched, so the default arg is not
                // important. It's important that the attribute is not read only, so the user can
                // configure it.
                defaultValueSetByDriver: true,
                isDiscoverable: false));
            // Double results start at NaN, so an unfetched value is distinguishable from any real
            // reading. They accept the whole range from negative to positive infinity and are
            // shown in dB with two fixed digits of precision.
            attributes.Add(RFmx.RFSigAn.AttributeFactory.CreateDoubleAttribute(
                AttributeAccess.ReadWrite, UpdateBehavior.QueryInMeasurementAreaChange, 3182608, // LTE_ATTR_RESULTS_MEAN_ABSOLUTE_OFF_POWER_BEFORE,
                RFmx.RFSigAn.AttributeUtility.AppendSelectorString(parentIndexAttribute, "LTEcarrierResult", index),
                true, // coercible
                true, // visible
                "Mean Absolute OFF Power Before", // label
                AttributeTag.lte_pvt_carrier_meas_absolute_off_power_before.ToString(),
                CarrierFolder, // folder path
                stateChecker: new RFmx.RFSigAn.MeasurementResultStateChecker(MeasurementEnabledTag),
                defaultValueSetByDriver: double.NaN,
                unitsChecker: new RFmx.RFSigAn.DefaultMetricUnitsChecker(Units.Decibels),
                rangeChecker: new RFmx.RFSigAn.DefaultDoubleRangeChecker(
                    double.NegativeInfinity, double.PositiveInfinity),
                digitsOfPrecision: 2,
                doubleFormattingMode: DoubleFormattingMode.FixedDigitsOfPrecision,
                isDiscoverable: true));
            // Same units, range, NaN default and formatting as the OFF-power-before result; only
            // the attribute ID, label and tag differ.
            attributes.Add(RFmx.RFSigAn.AttributeFactory.CreateDoubleAttribute(
                AttributeAccess.ReadWrite, UpdateBehavior.QueryInMeasurementAreaChange, 3182609, // LTE_ATTR_RESULTS_MEAN_ABSOLUTE_OFF_POWER_AFTER,
                RFmx.RFSigAn.AttributeUtility.AppendSelectorString(parentIndexAttribute, "LTEcarrierResult", index),
                true, // coercible
                true, // visible
                "Mean Absolute OFF Power After", // label
                AttributeTag.lte_pvt_carrier_meas_absolute_off_power_after.ToString(),
                CarrierFolder, // folder path
                stateChecker: new RFmx.RFSigAn.MeasurementResultStateChecker(MeasurementEnabledTag),
                defaultValueSetByDriver: double.NaN,
                unitsChecker: new RFmx.RFSigAn.DefaultMetricUnitsChecker(Units.Decibels),
                rangeChecker: new RFmx.RFSigAn.DefaultDoubleRangeChecker(
                    double.NegativeInfinity, double.PositiveInfinity),
                digitsOfPrecision: 2,
                doubleFormattingMode: DoubleFormattingMode.FixedDigitsOfPrecision,
                isDiscoverable: true));
            // Same settings again, for the ON power result.
            attributes.Add(RFmx.RFSigAn.AttributeFactory.CreateDoubleAttribute(
                AttributeAccess.ReadWrite, UpdateBehavior.QueryInMeasurementAreaChange, 3182610, // LTE_ATTR_RESULTS_MEAN_ABSOLUTE_ON_POWER,
                RFmx.RFSigAn.AttributeUtility.AppendSelectorString(parentIndexAttribute, "LTEcarrierResult", index),
                true, // coercible
                true, // visible
                "Mean Absolute ON Power", // label
                AttributeTag.lte_pvt_carrier_meas_absolute_on_power.ToString(),
                CarrierFolder, // folder path
                stateChecker: new RFmx.RFSigAn.MeasurementResultStateChecker(MeasurementEnabledTag),
                defaultValueSetByDriver: double.NaN,
                unitsChecker: new RFmx.RFSigAn.DefaultMetricUnitsChecker(Units.Decibels),
                rangeChecker: new RFmx.RFSigAn.DefaultDoubleRangeChecker(
                    double.NegativeInfinity, double.PositiveInfinity),
                digitsOfPrecision: 2,
                doubleFormattingMode: DoubleFormattingMode.FixedDigitsOfPrecision,
                isDiscoverable: true));
            // Differs from the three power results: it uses seconds as its units and is formatted
            // by SecondsFormatter instead of a fixed digits-of-precision setting.
            attributes.Add(RFmx.RFSigAn.AttributeFactory.CreateDoubleAttribute(
                AttributeAccess.ReadWrite, UpdateBehavior.QueryInMeasurementAreaChange, 3182612, // LTE_ATTR_RESULTS_BURST_WIDTH,
                RFmx.RFSigAn.AttributeUtility.AppendSelectorString(parentIndexAttribute, "LTEcarrierResult", index),
                true, // coercible
                true, // visible
                "Burst Width", // label
                AttributeTag.lte_pvt_carrier_meas_burst_width.ToString(),
                CarrierFolder, // folder path
                stateChecker: new RFmx.RFSigAn.MeasurementResultStateChecker(MeasurementEnabledTag),
                defaultValueSetByDriver: double.NaN,
                unitsChecker: new RFmx.RFSigAn.DefaultMetricUnitsChecker(Units.Seconds),
                rangeChecker: new RFmx.RFSigAn.DefaultDoubleRangeChecker(
                    double.NegativeInfinity, double.PositiveInfinity),
                doubleFormatter: new RFmx.RFSigAn.SecondsFormatter(),
                isDiscoverable: true));

            // The order of Add calls above sets the order of the attributes in the carrier group.
            return attributes;
        }

        /// <summary>
        /// parent is not read here; the nested carrier collection depends only on the subblock
        /// index.
        /// </summary>
        private static List<InstrumentFramework.RFSigAn.IRepeatedAttributesCollection> CreateSubblockResultsCollections(
            InstrumentFramework.RFSigAn.IRepeatedAttributesCollection parent, int index)
        {
            // Receives the carrier collection list built for this subblock.
            List<InstrumentFramework.RFSigAn.IRepeatedAttributesCollection> repeatedAttributesCollections =
                new List<InstrumentFramework.RFSigAn.IRepeatedAttributesCollection>();

            // ComponentCarrier
            repeatedAttributesCollections.AddRange(CreateComponentCarrierResultsGroup(index));

            return repeatedAttributesCollections;
        }

        /// <summary>
        /// index is the enclosing subblock's index. For subblock 1, the count selector is
        /// {LTESignal:0, LTEsubblock:1} and the index selector is {LTESignal:0, LTEResult:0,
        /// LTEsubblockResult:1}.
        /// </summary>
        private static List<InstrumentFramework.RFSigAn.IRepeatedAttributesCollection> CreateComponentCarrierResultsGroup(int index)
        {
            // Holds exactly one collection on return.
            List<InstrumentFramework.RFSigAn.IRepeatedAttributesCollection> repeatedAttributeCollections = new List<InstrumentFramework.RFSigAn.IRepeatedAttributesCollection>();

            // Carrier count for this subblock. valueRange 1..int.MaxValue together with
            // numberOfSubblocksMinimum 1 keeps the count at one or more.
            var componentCarriers = RFmx.RFSigAn.AttributeFactory.CreateIntegerCoercibleAttribute(
                AttributeAccess.ReadWrite, UpdateBehavior.QueryInMeasurementAreaChange,
                3145743, // LTE_ATTR_NUMBER_OF_COMPONENT_CARRIERS_BY_SUBBLOCK,
                new Dictionary<string, int>
                {
                    { "LTESignal", 0 },
                    { "LTEsubblock", index }
                },
                true, // coercible
                true, // visible
                "Number of Component Carriers", // label
                AttributeTag.lte_pvt_number_of_component_carriers.ToString(),
                CarrierFolder, // folder path
                stateChecker: new RFmx.RFSigAn.MeasurementResultStateChecker(MeasurementEnabledTag),
                numberOfSubblocksMinimum: 1,
                unitsChecker: new RFmx.RFSigAn.DefaultMetricUnitsChecker(Units.None),
                valueRange: new RFmx.RFSigAn.Range(1, int.MaxValue),
                monitoringAllowed: true);

            // Links the carrier count, the carrier index and the per-carrier callback. The index
            // attribute becomes parent.IndexAttribute when CreateComponentCarrierResultsInstance
            // runs.
            repeatedAttributeCollections.Add(InstrumentFramework.RFSigAn.RepeatedAttributesCollectionFactory.CreateRepeatedAttributesCollection(
                componentCarriers,
                RFmx.RFSigAn.AttributeFactory.CreateEnumAttribute<long>(
                    AttributeAccess.ReadWrite, UpdateBehavior.SelectorStringSameAs, 0, // Rfmx.LTE_ATTR_COMPONENT_CARRIER_INDEX,
                    new Dictionary<string, int>
                        { { "LTESignal", 0 },
                          { "LTEResult", 0 },
                          { "LTEsubblockResult", index }},
                    false, // coercible
                    true, // visible
                    "Component Carrier Index", // label
                    AttributeTag.lte_pvt_component_carrier_index.ToString(),
                    CarrierFolder, // folder path
                    stateChecker: new RFmx.RFSigAn.MeasurementResultStateChecker(MeasurementEnabledTag),
                    definedValues: new Dictionary<long, string>{ { 0, "0" }},
                    defaultEnumValue: 0,
                    // defaultEnumValue will get set when results are fetched, so the default arg is not
                    // important. It's important that the attribute is not read only, so the user can
                    // configure it.
                    defaultValueSetByDriver: true,
                    isDiscoverable: false),
                CreateComponentCarrierResultsInstance));

            // Returned list holds only the carrier collection; AddRange in the caller copies that
            // single entry.
            return repeatedAttributeCollections;
        }
    }
}
#pragma warning restore 1591 // Missing XML comment for publicly visible type or member
