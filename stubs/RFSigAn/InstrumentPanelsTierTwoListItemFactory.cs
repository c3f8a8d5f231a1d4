// A stand-in for NI's RFSigAn framework, not it.
namespace NationalInstruments.InstrumentFramework.RFSigAn
{
    /// <summary>
    /// Creates the items of tier two.
    /// </summary>
    public static class InstrumentPanelsTierTwoListItemFactory
    {
        /// <summary>
        /// Creates an item whose attributes the creator makes when they are asked for.
        /// </summary>
        public static IInstrumentPanelsTierTwoListItem CreateInstrumentPanelsTierTwoListItem(string shortName, string name, ViewModelAttributeListCreatorDelegate creator)
        {
            return new InstrumentPanelsTierTwoListItem(shortName, name, creator);
        }
    }
}
