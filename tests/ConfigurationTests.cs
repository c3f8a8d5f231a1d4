/*
 * Checks the nine settings of the LTE Power vs Time measurement: their tags and order, their
 * labels and default display values, how values outside each range are refused, and that the data
 * capture tags match the settings. Each test makes a new measurement through
 * PlugIn.CreateMeasurement, so a value set in one test does not reach another.
 */
using System;
using System.Linq;
using Xunit;

namespace PvtPlugIn.Tests
{
    public class ConfigurationTests
    {
        /// <summary>
        /// Kept in the order the measurement must return the attributes, because Assert.Equal
        /// compares two sequences element by element. Two tests share this array.
        /// </summary>
        private static readonly string[] Tags =
        {
            "PvtMeasurementEnabled", "PvtMeasurementMethod", "PvtAveragingEnabled", "PvtAveragingCount", "PvtAveragingType",
            "PvtOffPowerExclusionBefore", "PvtOffPowerExclusionAfter", "PvtAllTracesEnabled", "PvtNumberOfAnalysisThreads"
        };

        [Fact]
        public void CreateAttributesGivesTheNineSettingsWithTheirDefaults()
        {
            var attributes = PlugIn.CreateMeasurement().CreateAttributes();

            Assert.Equal(Tags, attributes.Select(attribute => attribute.Tag));
            Assert.Equal(
                new[]
                {
                    "Power vs Time = False", "Measurement Method = Normal", "Averaging Enabled = False", "Averaging Count = 10",
                    "Averaging Type = RMS", "OFF Power Exclusion Before = 0 s", "OFF Power Exclusion After = 0 s",
                    "All Traces Enabled = True", "Number of Analysis Threads = 1"
                },
                attributes.Select(attribute => attribute.Label + " = " + attribute.DisplayValue));
        }

        /// <summary>
        /// Uses the measurement's default values, such as Averaging Count = 10 and Number of
        /// Analysis Threads = 1.
        /// </summary>
        [Fact]
        public void ValuesOutsideTheRangesAreRefusedAndLeaveTheValueWhileValuesInsideAreTaken()
        {
            var attributes = PlugIn.CreateMeasurement().CreateAttributes().ToDictionary(attribute => attribute.Tag);
            var count = attributes["PvtAveragingCount"];
            var threads = attributes["PvtNumberOfAnalysisThreads"];
            var exclusion = attributes["PvtOffPowerExclusionBefore"];

            // The setter converts, checks the range and throws before it assigns, so a refused
            // value leaves the old one in place. The message carries the attribute's label, which
            // the outer assertion checks.
            Assert.Contains("Averaging Count", Assert.Throws<ArgumentException>(() => count.Value = 0).Message);
            // Threads refuses 11 but takes 4 further down, so its upper bound lies from 4 up to
            // below 11.
            Assert.Throws<ArgumentException>(() => threads.Value = 11);
            Assert.Throws<ArgumentException>(() => exclusion.Value = 200e-6);
            Assert.Equal(new object[] { 10, 1, 0.0 }, new[] { count.Value, threads.Value, exclusion.Value });

            count.Value = 20;
            threads.Value = 4;
            exclusion.Value = 10e-6;
            // 10e-6 s is shown with a metric prefix. The formatter scales by 1000 until the
            // magnitude reaches 1: 1e-5 and 0.01 are below 1, and 10 is not. That stops at the
            // second prefix, µ, and gives "10 µs".
            Assert.Equal(new[] { "20", "4", "10 µs" }, new[] { count.DisplayValue, threads.DisplayValue, exclusion.DisplayValue });
        }

        [Fact]
        public void TheDataCaptureTagsAreThoseOfTheNineSettings()
        {
            // The data capture tags are the same nine tags, in the same order.
            Assert.Equal(Tags, PlugIn.CreateMeasurement().GetDataCaptureConfigurationAttributesTag());
        }
    }
}
