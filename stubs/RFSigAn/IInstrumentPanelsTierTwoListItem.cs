// A stand-in for NI's RFSigAn framework, not it.
using System.Collections.Generic;

namespace NationalInstruments.InstrumentFramework.RFSigAn
{
    /// <summary>
    /// An item of tier two of a settings panel.
    /// </summary>
    public interface IInstrumentPanelsTierTwoListItem
    {
        /// <summary>
        /// Gets the short name of the item.
        /// </summary>
        string ShortName { get; }

        /// <summary>
        /// Gets the name of the item.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Gets the item's attributes, made when they are asked for.
        /// </summary>
        IEnumerable<IViewModelAttribute> ViewModelAttributes { get; }
    }
}
