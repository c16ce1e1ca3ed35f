/*
 * Extends ordinary stirrups with a second rebar shape. The shape is kept as a storage identifier
 * plus a cached instance, and both are resolved and updated through this element's own storage.
 */
namespace GALVENO.StructModel.Structure.Reinforcement3D
{
    using GALVENO.DataModel;
    using GALVENO.Geometry2D;
    using GALVENO.Geometry3D;
    using System.Xml.Serialization;

    public class RebarTaperedStirrups : RebarStirrups, IRebarTaperedStirrups
    {
        private IRebarShape slaveRebarShape;
        private ItemInContainerId slaveRebarShapeIdentifier;
        public IRebarShape SlaveRebarShape
        {
            get
            {
                return LazyLoadedStorageItem<IRebarShape>.GetValue(this, slaveRebarShapeIdentifier, ref slaveRebarShape);
            }
            set
            {
                // The setter updates the identifier and the cache together, so they cannot drift
                // apart.
                LazyLoadedStorageItem<IRebarShape>.SetValue(this, ref slaveRebarShapeIdentifier, ref slaveRebarShape, value);
            }
        }
    }
}
