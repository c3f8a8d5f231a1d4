// A stand-in for NI's RFSigAn framework, not it.
namespace NationalInstruments.InstrumentFramework.RFSigAn
{
    /// <summary>
    /// An attribute as a settings panel shows it.
    /// </summary>
    internal class ViewModelAttribute : IViewModelAttribute
    {
        public ViewModelAttribute(string group, IDriverAttribute attribute)
        {
            this.Group = group;
            this.Attribute = attribute;
        }

        public string Group { get; }

        public IDriverAttribute Attribute { get; }
    }
}
