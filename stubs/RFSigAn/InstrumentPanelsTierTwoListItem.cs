// A stand-in for NI's RFSigAn framework, not it.
using System.Collections.Generic;

namespace NationalInstruments.InstrumentFramework.RFSigAn
{
    /// <summary>
    /// An item of tier two of a settings panel.
    /// </summary>
    internal class InstrumentPanelsTierTwoListItem : IInstrumentPanelsTierTwoListItem
    {
        private readonly ViewModelAttributeListCreatorDelegate creator;

        public InstrumentPanelsTierTwoListItem(string shortName, string name, ViewModelAttributeListCreatorDelegate creator)
        {
            this.ShortName = shortName;
            this.Name = name;
            this.creator = creator;
        }

        public string ShortName { get; }

        public string Name { get; }

        public IEnumerable<IViewModelAttribute> ViewModelAttributes
        {
            get { return this.creator(); }
        }
    }
}
