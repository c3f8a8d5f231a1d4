// A stand-in for NI's RFmx framework, not it.
using System;
using System.Collections.Generic;
using System.Linq;

namespace NationalInstruments.InstrumentFramework.RFmx.RFSigAn
{
    /// <summary>
    /// Creates the attributes of the RFmx driver. Access, folder, visibility, coercion and discovery
    /// are the host's display matters and are taken without effect here.
    /// </summary>
    public static class AttributeFactory
    {
        /// <summary>
        /// Creates the boolean attribute that enables a measurement.
        /// </summary>
        public static IRFmxAttribute CreateMeasurementEnabledAttribute(AttributeAccess access, UpdateBehavior updateBehavior, int id, int allTracesEnabledId, IDictionary<string, int> selectorString, bool coercible, bool visible, string label, string tag, string folderPath, DefaultStateChecker stateChecker, bool defaultValue)
        {
            return new RFmxAttribute(id, selectorString, label, tag, updateBehavior, stateChecker, defaultValue);
        }

        /// <summary>
        /// Creates an enum attribute: its value is a long, shown by its defined name.
        /// </summary>
        public static IRFmxAttribute CreateEnumAttribute<T>(AttributeAccess access, UpdateBehavior updateBehavior, int id, IDictionary<string, int> selectorString, bool coercible, bool visible, string label, string tag, string folderPath, DefaultStateChecker stateChecker, IDictionary<T, string> definedValues, T defaultEnumValue, bool defaultValueSetByDriver, bool isDiscoverable)
        {
            return new RFmxAttribute(id, selectorString, label, tag, updateBehavior, stateChecker, Convert.ToInt64(defaultEnumValue))
            {
                DefinedValues = definedValues.ToDictionary(pair => Convert.ToInt64(pair.Key), pair => pair.Value)
            };
        }

        /// <summary>
        /// Creates a boolean attribute that the driver holds as an enum.
        /// </summary>
        public static IRFmxAttribute CreateBooleanEnumAttribute(AttributeAccess access, UpdateBehavior updateBehavior, int id, IDictionary<string, int> selectorString, bool coercible, bool visible, string label, string tag, string folderPath, DefaultStateChecker stateChecker, bool defaultValue, bool isDiscoverable)
        {
            return new RFmxAttribute(id, selectorString, label, tag, updateBehavior, stateChecker, defaultValue);
        }

        /// <summary>
        /// Creates a boolean attribute.
        /// </summary>
        public static IRFmxAttribute CreateBooleanAttribute(AttributeAccess access, UpdateBehavior updateBehavior, int id, IDictionary<string, int> selectorString, bool coercible, bool visible, string label, string tag, string folderPath, DefaultStateChecker stateChecker, bool defaultValue, bool isDiscoverable)
        {
            return new RFmxAttribute(id, selectorString, label, tag, updateBehavior, stateChecker, defaultValue);
        }

        /// <summary>
        /// Creates an integer attribute within a range.
        /// </summary>
        public static IRFmxAttribute CreateIntegerAttribute(AttributeAccess access, UpdateBehavior updateBehavior, int id, IDictionary<string, int> selectorString, bool coercible, bool visible, string label, string tag, string folderPath, DefaultStateChecker stateChecker, int defaultValue, DefaultMetricUnitsChecker unitsChecker, DefaultIntegerRangeChecker rangeChecker, bool isDiscoverable)
        {
            return new RFmxAttribute(id, selectorString, label, tag, updateBehavior, stateChecker, defaultValue) { RangeChecker = rangeChecker };
        }

        /// <summary>
        /// Creates a double attribute within a range, shown by its formatter or with its digits of precision and unit.
        /// </summary>
        public static IRFmxAttribute CreateDoubleAttribute(AttributeAccess access, UpdateBehavior updateBehavior, int id, IDictionary<string, int> selectorString, bool coercible, bool visible, string label, string tag, string folderPath, DefaultStateChecker stateChecker, double defaultValueSetByDriver, DefaultMetricUnitsChecker unitsChecker, DefaultDoubleRangeChecker rangeChecker, SecondsFormatter doubleFormatter = null, bool isDiscoverable = true, int digitsOfPrecision = 2, DoubleFormattingMode doubleFormattingMode = DoubleFormattingMode.FixedDigitsOfPrecision)
        {
            return new RFmxAttribute(id, selectorString, label, tag, updateBehavior, stateChecker, defaultValueSetByDriver)
            {
                RangeChecker = rangeChecker,
                UnitsChecker = unitsChecker,
                Formatter = doubleFormatter,
                DigitsOfPrecision = digitsOfPrecision
            };
        }

        /// <summary>
        /// Creates an integer attribute within a range whose value starts at its minimum, such as a count of subblocks.
        /// </summary>
        public static IRFmxAttribute CreateIntegerCoercibleAttribute(AttributeAccess access, UpdateBehavior updateBehavior, int id, IDictionary<string, int> selectorString, bool coercible, bool visible, string label, string tag, string folderPath, DefaultStateChecker stateChecker, int numberOfSubblocksMinimum, DefaultMetricUnitsChecker unitsChecker, Range valueRange, bool monitoringAllowed)
        {
            return new RFmxAttribute(id, selectorString, label, tag, updateBehavior, stateChecker, numberOfSubblocksMinimum) { RangeChecker = valueRange };
        }

        /// <summary>
        /// Creates a waveform attribute whose value its fetch method takes from the instrument.
        /// </summary>
        public static IRFmxAttribute CreateFloatWaveformAttribute(AttributeAccess access, UpdateBehavior updateBehavior, int id, IDictionary<string, int> selectorString, bool visible, string label, string tag, string folderPath, DefaultStateChecker stateChecker, FetchAnalogWaveformDelegate fetchAnalogWaveformMethod, DefaultMetricUnitsChecker unitsChecker, Units xAxisUnits)
        {
            return new RFmxAttribute(id, selectorString, label, tag, updateBehavior, stateChecker, null) { FetchAnalogWaveformMethod = fetchAnalogWaveformMethod };
        }
    }
}
