// A stand-in for NI's RFmx framework, not it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using NationalInstruments.InstrumentFramework.RFSigAn;

namespace NationalInstruments.InstrumentFramework.RFmx.RFSigAn
{
    /// <summary>
    /// The attribute that every AttributeFactory method makes; its value's kind is that of its default.
    /// </summary>
    internal class RFmxAttribute : IRFmxAttribute
    {
        private readonly DefaultStateChecker stateChecker;
        private object value;

        public RFmxAttribute(int attributeId, IDictionary<string, int> selector, string label, string tag, UpdateBehavior updateBehavior, DefaultStateChecker stateChecker, object value)
        {
            this.AttributeId = attributeId;
            this.Selector = selector;
            this.Label = label;
            this.Tag = tag;
            this.UpdateBehavior = updateBehavior;
            this.stateChecker = stateChecker;
            this.value = value;
        }

        public int AttributeId { get; }

        public string SelectorString
        {
            get { return string.Join("/", this.Selector.Select(pair => pair.Key + pair.Value.ToString(CultureInfo.InvariantCulture))); }
        }

        public string Label { get; }

        public string Tag { get; }

        public IDictionary<string, int> Selector { get; }

        public UpdateBehavior UpdateBehavior { get; }

        public IDictionary<long, string> DefinedValues { get; init; }

        public Range RangeChecker { get; init; }

        public DefaultMetricUnitsChecker UnitsChecker { get; init; }

        public SecondsFormatter Formatter { get; init; }

        public int DigitsOfPrecision { get; init; }

        public FetchAnalogWaveformDelegate FetchAnalogWaveformMethod { get; init; }

        public object Value
        {
            get
            {
                return this.value;
            }

            set
            {
                object newValue = value;
                if (value is string text && this.DefinedValues != null && this.DefinedValues.Values.Contains(text))
                {
                    newValue = this.DefinedValues.First(pair => pair.Value == text).Key;
                }

                newValue = Convert.ChangeType(newValue, this.value.GetType(), CultureInfo.InvariantCulture);
                if (this.RangeChecker != null && !this.RangeChecker.Contains(Convert.ToDouble(newValue, CultureInfo.InvariantCulture)))
                {
                    throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "{0}: {1} is outside the range {2}.", this.Label, value, this.RangeChecker));
                }

                this.value = newValue;
            }
        }

        public string DisplayValue
        {
            get
            {
                switch (this.value)
                {
                    case long enumValue when this.DefinedValues != null && this.DefinedValues.ContainsKey(enumValue):
                        return this.DefinedValues[enumValue];
                    case double number when this.Formatter != null:
                        return this.Formatter.Format(number);
                    case double number:
                        return (number.ToString("F" + this.DigitsOfPrecision, CultureInfo.InvariantCulture) + " " + this.UnitsChecker?.Symbol).TrimEnd();
                    default:
                        return Convert.ToString(this.value, CultureInfo.InvariantCulture);
                }
            }
        }

        public bool IsAvailable(IEnumerable<IDriverAttribute> attributes)
        {
            return this.stateChecker.IsAvailable(attributes);
        }

        // Takes the value from the instrument: a waveform through its fetch method, any other by its id at its selector.
        public void Update(InstrumentSession session)
        {
            if (this.FetchAnalogWaveformMethod != null)
            {
                this.value = this.FetchAnalogWaveformMethod(session, this.SelectorString);
            }
            else
            {
                this.Value = session.Query(this.AttributeId.ToString(CultureInfo.InvariantCulture), this.SelectorString)[0];
            }
        }
    }
}
