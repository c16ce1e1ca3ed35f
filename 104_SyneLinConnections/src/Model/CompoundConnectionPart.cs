/*
 * Abstract compound part that gathers welded plates, internal welds, rebars, solid blocks and an
 * ordered list of solid modifications, each exposed through a property that can swap in a new
 * collection. The collections start empty, while the uncoiled segments list stays null until
 * assigned. A part-bound factory, which wraps the connection factory together with this part, is
 * built on the first read of Factory.
 */
using SyneLin.OpenModel.CrossSection;
using SyneLin.OpenModel.Geometry3D;
using SyneLin.OpenModel.Geometry2D;
using System;
using System.Collections.Generic;

namespace SyneLin.Connections.Model
{
    /// <summary>
    /// The compound Part that is created by combination of welded plates.
    /// </summary>
    public abstract class CompoundConnectionPart : ConnectionPartBase
    {
        private IConnectionFactory factory;

        protected IDictionary<int,IPlate> plates;

        protected IDictionary<int,IWeld> internalWelds;

        protected IDictionary<int,IRebar> rebars;

        protected IList<ISolidBlock> solids;

        protected IList<SolidModification> modifSequence;

        internal CompoundConnectionPart(ConnectionFactory factory) : base(false)
        {
            this.factory = factory;
            internalWelds = new Dictionary<int, IWeld>();
            plates = new Dictionary<int, IPlate>();
            rebars = new Dictionary<int, IRebar>();
            solids = new List<ISolidBlock>();
            modifSequence = new List<SolidModification>();
            // Lazy creation means the factory that captures this part is built only when Factory
            // is first read, and then reused.
            compoundPartFactory = new Lazy<ICompoundPartFactory>(() => new ConnectionFactory.CompoundPartFactoryWithPart(factory, this));
        }

        private Lazy<ICompoundPartFactory> compoundPartFactory;

        public ICompoundPartFactory Factory => compoundPartFactory.Value;

        public IDictionary<int, IWeld> InternalWelds { get => internalWelds; set => internalWelds = value; }
        public IDictionary<int, IPlate> Plates { get => plates; set => plates = value; }
        public IDictionary<int, IRebar> Rebars { get => rebars; set => rebars = value; }
        public IList<ISolidBlock> Solids { get => solids; set => solids = value; }
        public IList<SolidModification> ModificationSequence { get => modifSequence; set => modifSequence = value; }

        bool isUncoiled = false;
        public bool IsUncoiled { get => isUncoiled; set => isUncoiled = value; }

        bool isAnyCutBegin = false;
        public bool IsAnyCutBegin { get => isAnyCutBegin; set => isAnyCutBegin = value; }

        bool isAnyCutEnd = false;
        public bool IsAnyCutEnd { get => isAnyCutEnd; set => isAnyCutEnd = value; }

        /// <summary>
        /// Not set by the constructor, so this is null until something assigns it.
        /// </summary>
        IList<IUncoiledSegment> uncoiledSegments;
        public IList<IUncoiledSegment> UncoiledSegments { get => uncoiledSegments; set => uncoiledSegments = value; }

        public IPlate GetPlate(int key)
        {
            // A key that is not present makes the dictionary indexer throw rather than return
            // null.
            return Plates[key];
        }

        /// <summary>
        /// The index counts only plates whose PartType lacks some bit of PT_PLATE_CU, in
        /// enumeration order. For example, with plates A (cut), B and C, index 0 gives B, 1 gives
        /// C, and 2 gives null.
        /// </summary>
        public IPlate GetIndexPlate(int pltInx)
        {
            int nIdx = -1; // current plate index
            foreach (IPlate ipItem in plates.Values)
            {
                if ((ipItem.PartType & PartType.PT_PLATE_CU) != PartType.PT_PLATE_CU)
                {
                    ++nIdx;
                    if (pltInx == nIdx)
                    {
                        return ipItem;
                    }
                }
            }
            return null;
        }

        public void RemoveWeld(IWeld weld)
        {
            // Removes the entry by Id from the base Welds collection, not from InternalWelds.
            Welds.Remove(weld.Id);
        }
    }
}
