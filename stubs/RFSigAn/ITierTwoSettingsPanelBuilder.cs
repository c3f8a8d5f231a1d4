// A stand-in for NI's RFSigAn framework, not it.
using System.Collections.Generic;

namespace NationalInstruments.InstrumentFramework.RFSigAn
{
    /// <summary>
    /// Builds the attributes of tier two of a settings panel.
    /// </summary>
    public interface ITierTwoSettingsPanelBuilder
    {
        /// <summary>
        /// Creates a view model attribute in its group for each attribute that a group's tag names.
        /// </summary>
        IEnumerable<IViewModelAttribute> CreateGroupViewModelAttributes(Dictionary<string, IDriverAttribute> attributeDictionary, Dictionary<string, IList<string>> tagsByGroup);
    }
}
