/*
 * Groups a substructure's geometry, loading and fire design. Each is kept as a value field paired
 * with an ItemInContainerId and is read or written through LazyLoadedStorageItem helpers that
 * receive both. The class also carries a state, a stability flag, and a configured flag. The
 * getter for that flag combines the stored value with the configured state of each connection
 * point in the geometry.
 */
using System;
using GALVENO.StructModel.Structure;
using GALVENO.DataModel;
using GALVENO.StructModel.Structure.FireExposure;
using GALVENO.StructModel.Loading;
using System.Linq;

namespace GALVENO.StructModel.Structure
{
    public class SubStructure : ElementBase, ISubStructure
    {
        private ISubStructureGeometry geometry;
        private ItemInContainerId geometryIdentifier;

        private bool isConfigured = true;

        private ISubStructureLoading loading;
        private ItemInContainerId loadingIdentifier;

        /// <summary>
        /// Only this value field is marked NonSerialized. A serializer that honours the attribute
        /// therefore keeps just the identifier for fire design, while the geometry and loading
        /// value fields are not marked.
        /// </summary>
        [NonSerialized]
        private ISubStructureFireDesign fireDesign;
        private ItemInContainerId fireDesignIdentifier;

        public ISubStructureGeometry Geometry
        {
            get
            {
                // The value field is passed by ref so the helper can fill or replace it. The
                // identifier goes by value on reads, but by ref in the setter so it can be updated
                // too.
                return LazyLoadedStorageItem<ISubStructureGeometry>.GetValue(this, this.geometryIdentifier, ref this.geometry);
            }

            set
            {
                LazyLoadedStorageItem<ISubStructureGeometry>.SetValue(this, ref this.geometryIdentifier, ref this.geometry, value);
            }
        }

        public ISubStructureLoading Loading
        {
            get
            {
                return LazyLoadedStorageItem<ISubStructureLoading>.GetValue(this, this.loadingIdentifier, ref this.loading);
            }

            set
            {
                LazyLoadedStorageItem<ISubStructureLoading>.SetValue(this, ref this.loadingIdentifier, ref this.loading, value);
            }
        }

        public ISubStructureFireDesign FireDesign
        {
            get
            {
                return LazyLoadedStorageItem<ISubStructureFireDesign>.GetValue(this, this.fireDesignIdentifier, ref this.fireDesign);
            }

            set
            {
                LazyLoadedStorageItem<ISubStructureFireDesign>.SetValue(this, ref this.fireDesignIdentifier, ref this.fireDesign, value);
            }
        }

        /// <summary>
        /// Explicit interface implementation, reachable only through an ISubStructure reference.
        /// </summary>
        SubStructureState ISubStructure.SubStructureState { get; set; }

        public bool IsStabilityProject { get; set; }

        public bool IsConfigured
        {
            get 
            { 
                if(isConfigured == true)
                {
                    // All returns true for an empty sequence, so a geometry with no connection
                    // points counts as configured when the flag is set. Geometry must not be null
                    // here.
                    return Geometry.ConnectionPoints.All(con => con.IsConfigured);
                }

                return false;
            }
            set { isConfigured = value; }
        }
    }
}
