// A stand-in for NI's RFSigAn framework, not it.
using System;
using System.Collections.Generic;

namespace NationalInstruments.InstrumentFramework.RFSigAn
{
    /// <summary>
    /// A repeated collection whose groups follow its count attribute's value.
    /// </summary>
    internal class RepeatedAttributesCollection : IRepeatedAttributesCollection
    {
        private readonly Func<IRepeatedAttributesCollection, int, IRepeatedAttributeGroup> creator;
        private readonly List<IRepeatedAttributeGroup> groups = new List<IRepeatedAttributeGroup>();

        public RepeatedAttributesCollection(IDriverAttribute countAttribute, IDriverAttribute indexAttribute, Func<IRepeatedAttributesCollection, int, IRepeatedAttributeGroup> creator)
        {
            this.CountAttribute = countAttribute;
            this.IndexAttribute = indexAttribute;
            this.creator = creator;
        }

        public IDriverAttribute CountAttribute { get; }

        public IDriverAttribute IndexAttribute { get; }

        public IReadOnlyList<IRepeatedAttributeGroup> Groups
        {
            get
            {
                int count = Convert.ToInt32(this.CountAttribute.Value);
                if (this.groups.Count > count)
                {
                    this.groups.RemoveRange(count, this.groups.Count - count);
                }

                while (this.groups.Count < count)
                {
                    this.groups.Add(this.creator(this, this.groups.Count));
                }

                return this.groups;
            }
        }
    }
}
