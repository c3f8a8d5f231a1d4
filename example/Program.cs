// The host's part, in the order the RFmx soft front panel takes it: a stand-in for the host, not it.
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using NationalInstruments.InstrumentFramework.RFmx.Lte.Pvt;
using NationalInstruments.InstrumentFramework.RFmx.Mode;
using NationalInstruments.InstrumentFramework.RFmx.RFSigAn;
using NationalInstruments.InstrumentFramework.RFSigAn;

namespace PvtPlugIn.Example
{
    /// <summary>
    /// Loads the plug-in as the host does and runs its jobs.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Runs the jobs: the first argument names the instrument's data file, the others are Tag=value settings.
        /// </summary>
        public static void Main(string[] args)
        {
            // Builds a MEF container over the assembly that holds MeasurementFactory, so the
            // exports found come from that assembly only.
            var container = new CompositionContainer(new AssemblyCatalog(typeof(MeasurementFactory).Assembly));
            // Single throws unless exactly one IMeasurementFactory export carries "Lte" as its
            // ModeName metadata; Equals compares the boxed metadata value with the string.
            IMeasurementFactory factory = container.GetExports<IMeasurementFactory, IDictionary<string, object>>()
                .Single(export => Equals(export.Metadata["ModeName"], "Lte")).Value;
            Console.WriteLine($"Registration: {factory.MeasurementName}, enabled attribute {factory.MeasurementEnabledAttributeIdentifier}");

            // The measurement is created with no existing driver attributes and a null second
            // argument.
            IMeasurement measurement = factory.CreateMeasurement(Enumerable.Empty<IDriverAttribute>(), null);
            // ToList keeps one set of attribute objects, so the values set below are the same ones
            // read later by the panel, the availability check and the traces.
            var attributes = measurement.CreateAttributes().ToList();
            // The first argument is the data file, so settings start at the second; a split limit
            // of 2 keeps any further '=' in the value, e.g. "Tag=a=b" gives tag "Tag" and value
            // "a=b".
            foreach (string[] setting in args.Skip(1).Select(argument => argument.Split('=', 2)))
            {
                IDriverAttribute attribute = AttributeUtility.GetAttributeFromTag(attributes, setting[0]);
                try
                {
                    // A null lookup result is reported as an unknown tag and the setting is
                    // skipped.
                    if (attribute == null)
                    {
                        Console.WriteLine($"Unknown tag: {setting[0]}");
                        continue;
                    }

                    // An ArgumentException or FormatException raised here is printed and the loop
                    // goes on with the next setting; any other exception ends the run.
                    attribute.Value = setting[1];
                }
                catch (Exception exception) when (exception is ArgumentException || exception is FormatException)
                {
                    Console.WriteLine($"Refused {string.Join("=", setting)}: {exception.Message}");
                }
            }

            Console.WriteLine("Configuration:");
            attributes.ForEach(attribute => Console.WriteLine($"  {attribute.Label} = {attribute.DisplayValue}"));

            // The cast throws InvalidCastException unless the panel implements the
            // multiple-measurements interface.
            var panel = (IMeasurementSettingsPanelMultipleMeasurements)measurement.SettingsPanel;
            var builder = new SettingsPanelBuilder();
            // ToDictionary throws on a duplicate tag, so each attribute's tag must be unique.
            var attributesByTag = attributes.ToDictionary(attribute => attribute.Tag);
            // Starts empty, and the same builder and dictionaries are passed to both tiers.
            var collectionsByTag = new Dictionary<string, IRepeatedAttributesCollection>();
            Console.WriteLine("Settings panel, tier one:");
            foreach (IViewModelAttribute viewModel in panel.CreateTier1ViewModelAttributes(builder, attributesByTag, collectionsByTag))
            {
                Console.WriteLine($"  {viewModel.Attribute.Label}");
            }

            foreach (IInstrumentPanelsTierTwoListItem item in panel.CreateTierTwoListItems(builder, attributesByTag, collectionsByTag))
            {
                Console.WriteLine($"Settings panel, tier two: {item.ShortName} ({item.Name})");
                foreach (IViewModelAttribute viewModel in item.ViewModelAttributes)
                {
                    Console.WriteLine($"  [{viewModel.Group}] {viewModel.Attribute.Label}");
                }
            }

            Console.WriteLine($"Data capture tags: {string.Join(", ", measurement.GetDataCaptureConfigurationAttributesTag())}");

            // The session is built from the first argument; with no arguments this indexing
            // throws.
            var session = new InstrumentSession(args[0]);
            var results = measurement.CreateResultCollections().ToList();
            Console.WriteLine("Results:");
            // Results are read only when every collection's count attribute is available under the
            // current configuration; one unavailable collection skips them all.
            if (!results.All(collection => collection.CountAttribute.IsAvailable(attributes)))
            {
                Console.WriteLine("  not available: the measurement is not enabled");
            }
            else
            {
                // Update fills the result collections before their values are printed.
                session.Update(results);
                foreach (IRepeatedAttributeGroup carrier in Carriers(results))
                {
                    // The selector string of a carrier's first attribute labels the carrier; First
                    // throws if a carrier group has no attributes.
                    Console.WriteLine($"  {((IRFmxAttribute)carrier.Attributes.First()).SelectorString}");
                    foreach (IDriverAttribute result in carrier.Attributes)
                    {
                        Console.WriteLine($"    {result.Label} = {result.DisplayValue}");
                    }
                }
            }

            Console.WriteLine("Traces:");
            foreach (ITrace trace in measurement.CreateTraces(attributes, results, null))
            {
                if (!trace.IsAvailable)
                {
                    Console.WriteLine($"  {trace.Label}: not available");
                    continue;
                }

                // Each trace's collection is updated on its own, and only after it proved
                // available.
                session.Update(new[] { trace.RepeatedAttributesCollection });
                foreach (IRFmxAttribute waveform in Carriers(new[] { trace.RepeatedAttributesCollection }).SelectMany(carrier => carrier.Attributes))
                {
                    // The cast expects every trace value to be an AnalogWaveform; Min and Max
                    // throw if the sample array is empty.
                    float[] samples = ((AnalogWaveform)waveform.Value).Samples;
                    Console.WriteLine($"  {waveform.Label} {waveform.SelectorString}: {samples.Length} samples from {samples.Min()} to {samples.Max()}");
                }
            }
        }

        // The carrier groups of all subblocks.
        private static IEnumerable<IRepeatedAttributeGroup> Carriers(IEnumerable<IRepeatedAttributesCollection> subblockCollections)
        {
            // Subblock collections nest two levels: each subblock group holds carrier collections,
            // so two flattening steps yield every carrier group of every subblock in order.
            return subblockCollections.SelectMany(collection => collection.Groups)
                .SelectMany(subblock => subblock.Collections)
                .SelectMany(collection => collection.Groups);
        }
    }
}
