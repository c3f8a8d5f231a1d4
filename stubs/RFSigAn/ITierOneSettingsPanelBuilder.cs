// A stand-in for NI's RFSigAn framework, not it.
using System.Collections.Generic;

namespace NationalInstruments.InstrumentFramework.RFSigAn
{
    /// <summary>
    /// Builds the attributes of tier one of a settings panel.
    /// </summary>
    public interface ITierOneSettingsPanelBuilder
    {
        /// <summary>
        /// Creates a view model attribute for each attribute that a listed tag names, in the order of the tags.
        /// </summary>
        IEnumerable<IViewModelAttribute> CreateViewModelAttributesFromTags(string[][] tags, Dictionary<string, IDriverAttribute> attributeDictionary);
    }
}
