// A stand-in for NI's RFSigAn framework, not it.
using System;
using System.Collections.Generic;
using System.Linq;

namespace NationalInstruments.InstrumentFramework.RFSigAn
{
    /// <summary>
    /// The host's builder of both tiers of a settings panel. The listed tags are generic: a tag names
    /// each attribute whose key is that tag or ends with it.
    /// </summary>
    public class SettingsPanelBuilder : ITierOneSettingsPanelBuilder, ITierTwoSettingsPanelBuilder
    {
        /// <summary>
        /// Creates a view model attribute for each attribute that a listed tag names, in the order of the tags.
        /// </summary>
        public IEnumerable<IViewModelAttribute> CreateViewModelAttributesFromTags(string[][] tags, Dictionary<string, IDriverAttribute> attributeDictionary)
        {
            return tags.SelectMany(row => CreateViewModelAttributes(string.Empty, row, attributeDictionary)).ToList();
        }

        /// <summary>
        /// Creates a view model attribute in its group for each attribute that a group's tag names.
        /// </summary>
        public IEnumerable<IViewModelAttribute> CreateGroupViewModelAttributes(Dictionary<string, IDriverAttribute> attributeDictionary, Dictionary<string, IList<string>> tagsByGroup)
        {
            return tagsByGroup.SelectMany(group => CreateViewModelAttributes(group.Key, group.Value, attributeDictionary)).ToList();
        }

        private static IEnumerable<IViewModelAttribute> CreateViewModelAttributes(string group, IEnumerable<string> tags, Dictionary<string, IDriverAttribute> attributeDictionary)
        {
            return tags
                .SelectMany(tag => attributeDictionary.Where(pair => pair.Key.EndsWith(tag, StringComparison.Ordinal)))
                .Select(pair => new ViewModelAttribute(group, pair.Value));
        }
    }
}
