/*
 * Builds the configurable attributes of the power-vs-time measurement, and
 * Measurement.CreateAttributes calls it and then looks up the enabled attribute by its tag. Each
 * attribute is created through AttributeFactory with a numeric identifier, the same one-entry map
 * from "LTESignal" to 0, the shared folder name and a fresh DefaultStateChecker. The nine tags
 * used here are the same nine that Measurement lists for the Data Capture Configuration file, so
 * adding or renaming one here means updating that list too.
 */
using NationalInstruments.InstrumentFramework.RFSigAn;
using NationalInstruments.InstrumentFramework.RFmx.RFSigAn;
using System.Collections.Generic;

namespace NationalInstruments.InstrumentFramework.RFmx.Lte.Pvt.Internal
{
    /// <summary>
    /// Holds no state, so every call to CreateMeasurementAttributes yields new, independent
    /// attribute objects.
    /// </summary>
    static class MeasurementAttributes
    {
        /// <summary>
        /// Folder under which all nine attributes are grouped.
        /// </summary>
        private const string MeasurementFolder = "Power vs Time";

        /// <summary>
        /// Returns a new list in the order the attributes are added; Measurement keeps a reference
        /// to the enabled attribute found in it by tag.
        /// </summary>
        public static IEnumerable<IDriverAttribute> CreateMeasurementAttributes()
        {
            var attributes = new List<IDriverAttribute>();

            // Uses Measurement.MeasurementEnabledAttributeIdentifier, the same value
            // MeasurementFactory exposes, and the PvtMeasurementEnabled tag that Measurement
            // searches for, so changing either breaks the enabled-attribute lookup.
            attributes.Add(AttributeFactory.CreateMeasurementEnabledAttribute(
                AttributeAccess.ReadWrite, 
                UpdateBehavior.CommitOnCreate,
                Measurement.MeasurementEnabledAttributeIdentifier,
                3182603,
                new Dictionary<string, int>() { { "LTESignal", 0 } },
                true,
                false,
                Lte.Pvt.Internal.Measurement.MeasurementName,
                AttributeTag.PvtMeasurementEnabled.ToString(),
                MeasurementFolder,
                new DefaultStateChecker(),
                false));

            // Enum keys are long values; the default 0L selects "Normal", and 1L selects "Dynamic
            // Range".
            attributes.Add(AttributeFactory.CreateEnumAttribute(
                AttributeAccess.ReadWrite, 
                UpdateBehavior.CommitOnCreate,
                3182594,
                new Dictionary<string, int>() { { "LTESignal", 0 } },
                true,
                false,
                "Measurement Method",
                AttributeTag.PvtMeasurementMethod.ToString(),
                MeasurementFolder,
                new DefaultStateChecker(),
                new Dictionary<long, string>()
                {
                    { 0L, "Normal" },
                    { 1L, "Dynamic Range" }
                },
                0L,
                true,
                false));

            // Averaging Enabled
            attributes.Add(AttributeFactory.CreateBooleanEnumAttribute(
                AttributeAccess.ReadWrite,
                UpdateBehavior.CommitOnCreate,
                3182599,
                new Dictionary<string, int>() { { "LTESignal", 0 } },
                true,
                false,
                "Averaging Enabled",
                AttributeTag.PvtAveragingEnabled.ToString(),
                MeasurementFolder,
                new DefaultStateChecker(),
                false,
                true));

            // Averaging count defaults to 10, is unitless, and is bounded by the range checker to
            // 1 through int.MaxValue, so a count of 0 falls outside it.
            attributes.Add(AttributeFactory.CreateIntegerAttribute(
                AttributeAccess.ReadWrite,
                UpdateBehavior.CommitOnCreate,
                3182601,
                new Dictionary<string, int>() { { "LTESignal", 0 } },
                true,
                false,
                "Averaging Count",
                AttributeTag.PvtAveragingCount.ToString(),
                MeasurementFolder,
                new DefaultStateChecker(),
                10,
                new DefaultMetricUnitsChecker(Units.None),
                new DefaultIntegerRangeChecker(1, int.MaxValue),
                true));

            // Default 0L selects "RMS" averaging; 1L selects "Log".
            attributes.Add(AttributeFactory.CreateEnumAttribute(
                AttributeAccess.ReadWrite, 
                UpdateBehavior.CommitOnCreate,
                3182602,
                new Dictionary<string, int>() { { "LTESignal", 0 } },
                true,
                false,
                "Averaging Type",
                AttributeTag.PvtAveragingType.ToString(),
                MeasurementFolder,
                new DefaultStateChecker(),
                new Dictionary<long, string>()
                {
                    { 0L, "RMS" },
                    { 1L, "Log" }
                },
                0L,
                true,
                false));

            // Value is in seconds, defaults to 0.0, and the range checker bounds it to 0 through
            // 100e-6, that is up to 100 microseconds; SecondsFormatter handles its display.
            attributes.Add(AttributeFactory.CreateDoubleAttribute(
                AttributeAccess.ReadWrite, 
                UpdateBehavior.CommitOnCreate,
                3182613,
                new Dictionary<string, int>() { { "LTESignal", 0 } },
                true,
                false,
                "OFF Power Exclusion Before",
                AttributeTag.PvtOffPowerExclusionBefore.ToString(),
                MeasurementFolder,
                new DefaultStateChecker(),
                0.0,
                new DefaultMetricUnitsChecker(Units.Seconds),
                new DefaultDoubleRangeChecker(0.0, 100e-6),
                new SecondsFormatter(),
                true));

            // Same unit, default, 0 to 100e-6 second bounds and formatter as the exclusion-before
            // attribute, applied to the period after the OFF power region.
            attributes.Add(AttributeFactory.CreateDoubleAttribute(
                AttributeAccess.ReadWrite, 
                UpdateBehavior.CommitOnCreate,
                3182614,
                new Dictionary<string, int>() { { "LTESignal", 0 } },
                true,
                false,
                "OFF Power Exclusion After",
                AttributeTag.PvtOffPowerExclusionAfter.ToString(),
                MeasurementFolder,
                new DefaultStateChecker(),
                0.0,
                new DefaultMetricUnitsChecker(Units.Seconds),
                new DefaultDoubleRangeChecker(0.0, 100e-6),
                new SecondsFormatter(),
                true));

            // Defaults to true, so all traces are enabled unless the user turns this off.
            attributes.Add(AttributeFactory.CreateBooleanAttribute(
                AttributeAccess.ReadWrite,
                UpdateBehavior.CommitOnCreate,
                3182603,
                new Dictionary<string, int>() { { "LTESignal", 0 } },
                true,
                false,
                "All Traces Enabled",
                AttributeTag.PvtAllTracesEnabled.ToString(),
                MeasurementFolder,
                new DefaultStateChecker(),
                true,
                true));

            // Analysis thread count defaults to 1 and is bounded by the range checker to 1 through
            // 10.
            attributes.Add(AttributeFactory.CreateIntegerAttribute(
                AttributeAccess.ReadWrite, 
                UpdateBehavior.CommitOnCreate,
                3182604,
                new Dictionary<string, int>() { { "LTESignal", 0 } },
                true,
                false,
                "Number of Analysis Threads",
                AttributeTag.PvtNumberOfAnalysisThreads.ToString(),
                MeasurementFolder,
                new DefaultStateChecker(),
                1,
                new DefaultMetricUnitsChecker(Units.None),
                new DefaultIntegerRangeChecker(1, 10),
                true));

            // Returned as IEnumerable, so callers see the attributes in the order they were added
            // above.
            return attributes;
        }
    }
}
