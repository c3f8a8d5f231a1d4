using System;
using System.Collections.Generic;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Linq;
using NationalInstruments.InstrumentFramework.RFmx.Lte.Pvt;
using NationalInstruments.InstrumentFramework.RFmx.Mode;
using NationalInstruments.InstrumentFramework.RFSigAn;

namespace PvtPlugIn.Tests
{
    /// <summary>
    /// Reaches the plug-in as the host does: through the factory that MEF finds for the LTE mode.
    /// </summary>
    internal static class PlugIn
    {
        /// <summary>
        /// The catalog covers only the plug-in's assembly, so exports from other assemblies are
        /// never found. Each export must carry a "ModeName" entry, or the metadata indexer throws
        /// KeyNotFoundException.
        /// </summary>
        public static List<Lazy<IMeasurementFactory, IDictionary<string, object>>> FindLteFactories()
        {
            var container = new CompositionContainer(new AssemblyCatalog(typeof(MeasurementFactory).Assembly));
            return container.GetExports<IMeasurementFactory, IDictionary<string, object>>()
                .Where(export => Equals(export.Metadata["ModeName"], "Lte"))
                .ToList();
        }

        public static IMeasurement CreateMeasurement()
        {
            // Single throws unless exactly one LTE factory is found. The measurement starts with
            // no existing attributes.
            return FindLteFactories().Single().Value.CreateMeasurement(Enumerable.Empty<IDriverAttribute>(), null);
        }

        // Writes what the instrument measured for two subblocks, the first with one carrier and the second with two:
        // the n-th carrier's results and samples are made from n, so each carrier's differ.
        public static string WriteInstrumentFile()
        {
            // The values 2, 1 and 2 are the subblock count and each subblock's carrier count. The
            // session updates counts before groups, so these counts decide how many result groups
            // follow.
            var lines = new List<string> { "3145763 LTESignal0 2", "3145743 LTESignal0/LTEsubblock0 1", "3145743 LTESignal0/LTEsubblock1 2" };
            int n = 0;
            foreach (var (subblock, carrier) in new[] { (0, 0), (1, 0), (1, 1) })
            {
                // The trailing space separates the selector from the value, since the session
                // splits each line on whitespace.
                string result = $"LTESignal0/LTEResult0/LTEsubblockResult{subblock}/LTEcarrierResult{carrier} ";
                // Result selectors use LTEsubblockResult and LTEcarrierResult, while trace
                // selectors use LTEsubblock and LTEcarrier. The session matches the whole key
                // exactly, so each needs its own form.
                string trace = $"LTESignal0/LTEResult0/LTEsubblock{subblock}/LTEcarrier{carrier} 0 1e-5 ";
                // For n = 0, 1 and 2 this writes 1, 1 and 0, which the results test reads as Pass,
                // Pass and Fail.
                lines.Add("3182606 " + result + (n < 2 ? "1" : "0"));
                lines.Add("3182608 " + result + (-80 - n));
                lines.Add("3182609 " + result + (-90 - n));
                lines.Add("3182610 " + result + (-10 - n));
                // This gives 0.001, 0.002 and 0.003 s, shown as 1, 2 and 3 ms. The string joining
                // gives the intended number only while n + 1 is below 10.
                lines.Add("3182612 " + result + "0.00" + (n + 1));
                // The line holds start time 0, sample interval 1e-5, then two samples. For n = 2
                // the samples are 21 and 22.
                lines.Add("PvtSignalPowerTrace " + trace + (n * 10 + 1) + " " + (n * 10 + 2));
                lines.Add("PvtAbsoluteLimitTrace " + trace + (-n * 10 - 1) + " " + (-n * 10 - 2));
                n++;
            }

            string path = Path.GetTempFileName();
            File.WriteAllLines(path, lines);
            return path;
        }
    }
}
