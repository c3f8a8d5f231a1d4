using System;
using System.Collections.Generic;
using System.ComponentModel.Composition.Hosting;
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
        public static List<Lazy<IMeasurementFactory, IDictionary<string, object>>> FindLteFactories()
        {
            var container = new CompositionContainer(new AssemblyCatalog(typeof(MeasurementFactory).Assembly));
            return container.GetExports<IMeasurementFactory, IDictionary<string, object>>()
                .Where(export => Equals(export.Metadata["ModeName"], "Lte"))
                .ToList();
        }

        public static IMeasurement CreateMeasurement()
        {
            return FindLteFactories().Single().Value.CreateMeasurement(Enumerable.Empty<IDriverAttribute>(), null);
        }
    }
}
