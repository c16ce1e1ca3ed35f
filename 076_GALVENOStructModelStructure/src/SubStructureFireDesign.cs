/*
 * Keeps a substructure's fire exposures as a value list paired with an identifier list, both
 * exposed through a LazyLoadedStorageList wrapper.
 */
using System.Collections.Generic;
using System.Linq;
using GALVENO.DataModel;
using GALVENO.StructModel.Structure.FireExposure;

namespace GALVENO.StructModel.Structure
{
    public class SubStructureFireDesign : ElementBase, ISubStructureFireDesign
    {
        private IList<IFireExposureInSubStructure> fireExposures = new List<IFireExposureInSubStructure>();
        private List<ItemInContainerId> fireExposuresList = new List<ItemInContainerId>();

        public SubStructureFireDesign()
        { }

		public SubStructureFireDesign(ISubStructureFireDesign src)
		{
            // ToList gives the new instance its own list holding the same exposure objects, and
            // the setter derives the matching identifier list from it.
            FireExposures = src.FireExposures.ToList();

        }

		public IList<IFireExposureInSubStructure> FireExposures
        {
            get
            {
                // A new wrapper is built on every read over the two stored lists.
                return new LazyLoadedStorageList<IFireExposureInSubStructure>(this, fireExposuresList, fireExposures);
            }
            set
            {
                fireExposures = value;
                fireExposuresList = LazyLoadedStorageList<IFireExposureInSubStructure>.ToIdentifierList(value);
            }
        }
    }
}
