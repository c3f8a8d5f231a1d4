/*
 * Checks both tiers of the measurement's settings panel. Tier one shows the enabled setting and
 * two averaging settings by label. Tier two has a single list item for the measurement, whose
 * three view models all sit in the Averaging group.
 */
using System.Collections.Generic;
using System.Linq;
using NationalInstruments.InstrumentFramework.RFSigAn;
using Xunit;

namespace PvtPlugIn.Tests
{
    public class SettingsPanelTests
    {
        [Fact]
        public void TierOneShowsTheEnabledAndAveragingSettingsAndTierTwoTheAveragingGroup()
        {
            var measurement = PlugIn.CreateMeasurement();
            var attributes = measurement.CreateAttributes().ToDictionary(attribute => attribute.Tag);
            // The tier methods exist only on IMeasurementSettingsPanelMultipleMeasurements, so if
            // the panel did not implement it, the cast would throw and the test would fail.
            var panel = (IMeasurementSettingsPanelMultipleMeasurements)measurement.SettingsPanel;
            var builder = new SettingsPanelBuilder();
            // The panel is given no repeated collections.
            var collections = new Dictionary<string, IRepeatedAttributesCollection>();

            Assert.Equal(
                new[] { "Power vs Time", "Averaging Enabled", "Averaging Count" },
                panel.CreateTier1ViewModelAttributes(builder, attributes, collections).Select(viewModel => viewModel.Attribute.Label));

            var item = Assert.Single(panel.CreateTierTwoListItems(builder, attributes, collections));
            Assert.Equal("PvT / Power vs Time", item.ShortName + " / " + item.Name);
            // In tier two Averaging Type comes first, ahead of the two settings that tier one also
            // shows.
            Assert.Equal(
                new[] { "Averaging: Averaging Type", "Averaging: Averaging Enabled", "Averaging: Averaging Count" },
                item.ViewModelAttributes.Select(viewModel => viewModel.Group + ": " + viewModel.Attribute.Label));
        }
    }
}
