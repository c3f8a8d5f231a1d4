/*
 * Feeds the measurement's result collection and its trace's collection through an
 * InstrumentSession. The session reads the file that PlugIn.WriteInstrumentFile writes: two
 * subblocks, with one and two carriers. The tests check that each of the three carriers gets its
 * own results and samples, and that availability follows the enabled attributes.
 */
using System.Linq;
using NationalInstruments.InstrumentFramework.RFmx.RFSigAn;
using Xunit;

namespace PvtPlugIn.Tests
{
    public class ResultsAndTracesTests
    {
        [Fact]
        public void TheSessionGivesEachCarrierItsOwnResultsWhileTheMeasurementIsEnabled()
        {
            var measurement = PlugIn.CreateMeasurement();
            var attributes = measurement.CreateAttributes().ToList();
            var subblocks = Assert.Single(measurement.CreateResultCollections());
            // By default the measurement is disabled, so the result count is not yet available.
            Assert.False(subblocks.CountAttribute.IsAvailable(attributes));

            // Only the availability checks below depend on this. InstrumentSession.Update fills
            // every attribute without looking at availability.
            measurement.MeasurementEnabledAttribute.Value = true;
            new InstrumentSession(PlugIn.WriteInstrumentFile()).Update(new[] { subblocks });

            // Subblock 0 has one carrier and subblock 1 has two, which gives three carriers in
            // file order.
            var carriers = subblocks.Groups.SelectMany(subblock => subblock.Collections.Single().Groups).ToList();
            Assert.All(carriers.SelectMany(carrier => carrier.Attributes), result => Assert.True(result.IsAvailable(attributes)));
            // The file builds each carrier's results from n. For example, the third carrier (n =
            // 2) has flag 0, shown as Fail, then -80 - 2 = -82 and the other powers in dB. Its
            // time is 0.003, which the seconds formatter scales once by 1000 to "3 ms".
            Assert.Equal(
                new[]
                {
                    "LTESignal0/LTEResult0/LTEsubblockResult0/LTEcarrierResult0: Pass, -80.00 dB, -90.00 dB, -10.00 dB, 1 ms",
                    "LTESignal0/LTEResult0/LTEsubblockResult1/LTEcarrierResult0: Pass, -81.00 dB, -91.00 dB, -11.00 dB, 2 ms",
                    "LTESignal0/LTEResult0/LTEsubblockResult1/LTEcarrierResult1: Fail, -82.00 dB, -92.00 dB, -12.00 dB, 3 ms"
                },
                carriers.Select(carrier => ((IRFmxAttribute)carrier.Attributes.First()).SelectorString + ": "
                    + string.Join(", ", carrier.Attributes.Select(result => result.DisplayValue))));
        }

        [Fact]
        public void ThePvtTraceIsAvailableWhileBothEnabledAttributesAreTrueAndHoldsEachCarriersSamples()
        {
            var measurement = PlugIn.CreateMeasurement();
            var attributes = measurement.CreateAttributes().ToList();
            // No marker collection is passed (null), and only one trace is expected.
            var trace = Assert.Single(measurement.CreateTraces(attributes, measurement.CreateResultCollections(), null));

            // Assert.Same checks identity: the default visible trace is the very object that
            // CreateTraces returned.
            Assert.Same(trace, Assert.Single(measurement.DefaultVisibleTraces));
            Assert.Equal(new[] { "PvtMeasurementEnabled", "PvtAllTracesEnabled" }, trace.ParentAttributes.Select(parent => parent.Tag));
            // The trace is available only while every parent is true. By default
            // PvtMeasurementEnabled is false and PvtAllTracesEnabled is true, so enabling the
            // measurement alone makes the trace available.
            Assert.False(trace.IsAvailable);
            measurement.MeasurementEnabledAttribute.Value = true;
            Assert.True(trace.IsAvailable);
            attributes.Single(attribute => attribute.Tag == "PvtAllTracesEnabled").Value = false;
            Assert.False(trace.IsAvailable);

            // Update fills the trace's collection even while the trace is unavailable.
            new InstrumentSession(PlugIn.WriteInstrumentFile()).Update(new[] { trace.RepeatedAttributesCollection });
            // Groups[1] is subblock 1 and then its carrier 1, the third carrier written (n = 2).
            // Its samples are n*10+1 and n*10+2, that is 21 and 22, and the limit is their
            // negatives.
            var carrier = trace.RepeatedAttributesCollection.Groups[1].Collections.Single().Groups[1];
            Assert.Equal(
                new[] { "Signal Power LTESignal0/LTEResult0/LTEsubblock1/LTEcarrier1: 21 22", "Absolute Limit LTESignal0/LTEResult0/LTEsubblock1/LTEcarrier1: -21 -22" },
                carrier.Attributes.Select(waveform => waveform.Label + " " + ((IRFmxAttribute)waveform).SelectorString + ": "
                    + string.Join(" ", ((AnalogWaveform)waveform.Value).Samples)));
        }
    }
}
