// A stand-in for the instrument and the RFmx driver's session, not them: it reads what the instrument
// measured from a text file, a line each: an attribute id or a trace name, a selector string, then the
// value, or a trace's start time, sample interval and samples. Lines starting with # are comments.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using NationalInstruments.InstrumentFramework.RFSigAn;

namespace NationalInstruments.InstrumentFramework.RFmx.RFSigAn
{
    /// <summary>
    /// A session on the instrument, whose measurement a text file holds.
    /// </summary>
    public class InstrumentSession
    {
        private readonly Dictionary<string, string[]> measured = new Dictionary<string, string[]>();

        /// <summary>
        /// Initializes a new instance of the InstrumentSession class.
        /// </summary>
        public InstrumentSession(string path)
        {
            foreach (string line in File.ReadLines(path))
            {
                string[] words = line.Split((char[])null, System.StringSplitOptions.RemoveEmptyEntries);
                if (words.Length > 2 && !words[0].StartsWith("#"))
                {
                    this.measured[words[0] + " " + words[1]] = words.Skip(2).ToArray();
                }
            }
        }

        /// <summary>
        /// Queries what the instrument measured.
        /// </summary>
        public string[] Query(string name, string selectorString)
        {
            if (!this.measured.TryGetValue(name + " " + selectorString, out string[] values))
            {
                throw new KeyNotFoundException("The instrument holds no " + name + " at " + selectorString + ".");
            }

            return values;
        }

        /// <summary>
        /// Fetches a trace.
        /// </summary>
        public AnalogWaveform FetchTrace(string traceName, string selectorString)
        {
            double[] values = this.Query(traceName, selectorString).Select(value => double.Parse(value, CultureInfo.InvariantCulture)).ToArray();
            return new AnalogWaveform(values[0], values[1], values.Skip(2).Select(value => (float)value).ToArray());
        }

        /// <summary>
        /// Updates collections as the host does after a measurement: each attribute that is queried when the
        /// measurement changes takes its value from the instrument, counts first so that the groups follow.
        /// </summary>
        public void Update(IEnumerable<IRepeatedAttributesCollection> collections)
        {
            foreach (IRepeatedAttributesCollection collection in collections)
            {
                this.Update(collection.CountAttribute);
                foreach (IRepeatedAttributeGroup group in collection.Groups)
                {
                    foreach (IDriverAttribute attribute in group.Attributes)
                    {
                        this.Update(attribute);
                    }

                    this.Update(group.Collections);
                }
            }
        }

        private void Update(IDriverAttribute attribute)
        {
            var rfmxAttribute = (RFmxAttribute)attribute;
            if (rfmxAttribute.UpdateBehavior == UpdateBehavior.QueryInMeasurementAreaChange)
            {
                rfmxAttribute.Update(this);
            }
        }
    }
}
