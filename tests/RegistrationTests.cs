/*
 * Finds the plug-in through MEF for the LTE mode. Checks that exactly one factory is exported,
 * with "Power vs Time" as its measurement metadata, and that its measurement's enabled attribute
 * has driver id 3182592 and tag PvtMeasurementEnabled.
 */
using System.Linq;
using NationalInstruments.InstrumentFramework.RFmx.RFSigAn;
using NationalInstruments.InstrumentFramework.RFSigAn;
using Xunit;

namespace PvtPlugIn.Tests
{
    public class RegistrationTests
    {
        [Fact]
        public void TheLteModeFindsOneFactoryThatCreatesThePvtMeasurement()
        {
            var factory = Assert.Single(PlugIn.FindLteFactories());
            Assert.Equal("Power vs Time", factory.Metadata["MeasurementName"]);

            IMeasurement measurement = factory.Value.CreateMeasurement(Enumerable.Empty<IDriverAttribute>(), null);
            measurement.CreateAttributes();

            Assert.Equal("Power vs Time", measurement.Name);
            // The cast reaches AttributeId, which IRFmxAttribute adds to IDriverAttribute.
            var enabled = (IRFmxAttribute)measurement.MeasurementEnabledAttribute;
            Assert.Equal(3182592, enabled.AttributeId);
            Assert.Equal("PvtMeasurementEnabled", enabled.Tag);
        }
    }
}
