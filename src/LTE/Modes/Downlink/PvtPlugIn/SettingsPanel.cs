/*
 * Picks which driver attributes the PVT measurement settings panel shows, in two tiers. Tier one
 * is built directly from fixed tag sets. Tier two returns one list item whose attribute building
 * is handed to a delegate. That delegate draws on tags grouped under an unnamed header, an
 * Averaging group and an Advanced group. Neither method reads the repeated-attribute collection
 * dictionary.
 */
using System.Collections.Generic;
using System.Linq;
using NationalInstruments.InstrumentFramework.RFSigAn;
using NationalInstruments.InstrumentFramework.RFSigAn.Resources;
using static NationalInstruments.InstrumentFramework.RFSigAn.AttributeTagsConstants;

namespace NationalInstruments.InstrumentFramework.RFmx.Lte.Pvt.Internal
{
    internal class SettingsPanel : IMeasurementSettingsPanelMultipleMeasurements
    {
        private const string AveragingGroup = "Averaging";
        private const string AdvancedGroup = "Advanced";

        /// <summary>
        /// Each inner array is a separate tag set passed with the attribute dictionary to the
        /// tier-one builder; the averaging tags also appear again in tier two.
        /// </summary>
        private static readonly string[][] Tier1Tags =
        {
            new[] { EnabledTag },
            new[] { MeasurementInterval, ReferenceLevel, MaximumInputFrequency, ExternalAttenuation, ThermalNoiseCancellation, SignalMinimumBandwidth },
            new[] { Averaging, AveragingEnabled, AveragingCount },
        };

        /// <summary>
        /// These tags sit under the string.Empty key of Tier2TagsByGroup, so they form the group
        /// without a header name.
        /// </summary>
        private static readonly string[] Tier2WithEmptyHeaderTags =
        {
            MeasurementLocationTag, IFOutputPowerOffsetTag, SlotToSlotPowerStepTag
        };

        private static readonly string[] Tier2AveragingAttributeTags =
        {
            Averaging, AveragingType, AveragingEnabled, AveragingCount
        };

        private static readonly string[] Tier2AdvancedTags =
        {
            ThermalNoiseCancellation, RFmxLteLoneAutoAveragingEnabledTag, SignalMinimumBandwidth, ReferenceLevel
        };

        /// <summary>
        /// Built once when the type initializes and shared by every instance; ToList turns each
        /// array into a list to fit the IList value type.
        /// </summary>
        private static readonly Dictionary<string, IList<string>> Tier2TagsByGroup = new Dictionary<string, IList<string>>
        {
            {
                string.Empty, Tier2WithEmptyHeaderTags.ToList()
            },
            {
                AveragingGroup, Tier2AveragingAttributeTags.ToList()
            },
            {
                AdvancedGroup, Tier2AdvancedTags.ToList()
            }
        };

        public SettingsPanel()
        {
        }

        public IEnumerable<IViewModelAttribute> CreateTier1ViewModelAttributes(ITierOneSettingsPanelBuilder tierOneSettingsPanelBuilder, Dictionary<string, IDriverAttribute> attributeDictionary, Dictionary<string, IRepeatedAttributesCollection> attributeCollectionDictionary)
        {
            return tierOneSettingsPanelBuilder.CreateViewModelAttributesFromTags(Tier1Tags, attributeDictionary);
        }

        public IEnumerable<IInstrumentPanelsTierTwoListItem> CreateTierTwoListItems(ITierTwoSettingsPanelBuilder tierTwoSettingsPanelBuilder, Dictionary<string, IDriverAttribute> attributeDictionary, Dictionary<string, IRepeatedAttributesCollection> attributeCollectionDictionary)
        {
            // Each call of this delegate builds a new list from the same attribute dictionary and
            // grouping.
            ViewModelAttributeListCreatorDelegate attributeListCreator = () =>
            {
                var viewModelAttributes = new List<IViewModelAttribute>();
                viewModelAttributes.AddRange(tierTwoSettingsPanelBuilder.CreateGroupViewModelAttributes(attributeDictionary, Tier2TagsByGroup));

                return viewModelAttributes;
            };
            // The single tier-two item is titled with Strings.PVT and tied to
            // Measurement.MeasurementName.
            var tierTwoItem = InstrumentPanelsTierTwoListItemFactory.CreateInstrumentPanelsTierTwoListItem(Strings.PVT, Measurement.MeasurementName, attributeListCreator);
            return new[] { tierTwoItem };
        }
    }
}
