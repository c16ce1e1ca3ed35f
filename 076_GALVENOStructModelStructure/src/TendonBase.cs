using System;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Loading;
using SyneLin.BriviDex;
using GALVENO.Common;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Structure
{
    /// <summary>
    /// Abstract base class for any type of Tendon types 
    /// </summary>
    /// <remarks>
    ///
    /// <para>All of tendon types are necessary to have:</para>
    /// <para>- the material</para>
    /// <para>- the number of strands</para>
    /// <para>- the number of tendons in the group</para>
    /// <para>- the load case</para>
    /// <para>- the geometry data</para>
    /// <para>- the area and diameter computed from the material, number of strands and
    /// number of tendons in a group.</para>
    /// <para>To implement your own tendon type it is only necessary to inherit from this class and override
    /// methods GetMergingGeometryType and CreateTendonUniqueId.</para>
    /// </remarks>
    [BriviDexIgnoreClass]
    internal abstract class TendonBase : ElementWithAttributes, ITendon, ITendonGeometryMerging
    {
        #region Private fields

        /// <summary>
        /// Material type
        /// </summary>
        private IMatPrestressSteel material = null;

        /// <summary>
        /// Counts are long, so Area multiplies as double only after the long product of strands and
        /// tendons is promoted.
        /// </summary>
        private long numberOfStrand;
        private long numberTendonInGroup;
        private ILoadCase loadCase = null;
        private ITendonGeometry geometry = null;
        private int locked;

        #endregion
        #region Constructors
        /// <summary>
        /// Default constructor
        /// </summary>

        protected TendonBase()
        {
            // 0 means unlocked.
            this.locked = 0;
        }
        #endregion

        #region ITendon interface
        /// <summary>
        /// Material type
        /// </summary>
        public IMatPrestressSteel Material
        {
            get => material;
            set
            {
                if (material != value)
                {
                    material = value;
                    // Every setter raises Modify only on an actual change, so assigning the same
                    // value does not mark the tendon as modified.
                    Modify();
                }
            }
        }
        /// <summary>
        /// Number of strands
        /// </summary>
        public long NumberOfStrand
        {
            get => numberOfStrand;
            set
            {
                if (!numberOfStrand.Equals(value))
                {
                    numberOfStrand = value;
                    Modify();
                }
            }
        }

        /// <summary>
        /// Number of tendons in tendon group.
        /// </summary>
        public long NumberTendonInGroup
        {
            get => numberTendonInGroup;
            set
            {
                if (!numberTendonInGroup.Equals(value))
                {
                    numberTendonInGroup = value;
                    Modify();
                }
            }
        }

        /// <summary>
        /// Load case to which the tendon is associated
        /// </summary>
        public ILoadCase LoadCase
        {
            get => loadCase;
            set
            {
                if (loadCase != value)
                {
                    loadCase = value;
                    Modify();
                }
            }
        }
        /// <summary>
        /// Tendon geometry
        /// </summary>
        public ITendonGeometry Geometry
        {
            get
            {
                if (this.geometry == null)
                {
                    // Lazily created geometry is subscribed for change events and counts as a
                    // modification, so the first read of Geometry marks the tendon as changed.
                    ObservableItemsTools.SetNewObservedValue<ITendonGeometry>(new TendonGeometry(this), ref this.geometry, OnPropertyChangedHandler);
                    this.Modify();
                }
                return this.geometry;
            }
            set
            {
                if (this.geometry != value)
                {
                    // Kept so GeometryChanged can receive both values after the field is replaced.
                    ITendonGeometry oldGeometry = geometry;

                    // The old geometry is detached first so it no longer points back to this
                    // tendon.
                    if (this.geometry != null)
                    {
                        (this.geometry as TendonGeometry).Tendon = null;
                    }

                    // Swaps the event subscription from the old geometry to the new one.
                    ObservableItemsTools.SetNewObservedValue<ITendonGeometry>(value, ref this.geometry, OnPropertyChangedHandler);

                    if (this.geometry != null)
                    {
                        (this.geometry as TendonGeometry).Tendon = this;
                    }

                    GeometryChanged(oldGeometry, geometry);

                    this.Modify();
                }
            }
        }

        /// <summary>
        /// Tendon area
        /// </summary>
        public double Area
        {
            get
            {
                if (Material == null)
                {
                    return 0;
                }
                // Example: strand area 150, 4 strands, 2 tendons give 1200. With no material the
                // area is 0.
                return Material.Area * NumberOfStrand * NumberTendonInGroup;
            }
        }

        /// <summary>
        /// Tendon diameter
        /// </summary>
        public double Diameter
        {
            get
            {
                // Diameter of a circle with the total area: area 1200 gives about 39.09.
                return Math.Sqrt(4 * this.Area / Math.PI);
            }
        }
                /// <summary>
        /// Indicates if the tendon can be modified.
        /// <para>When 0 the tendon can be modified, otherwise not.</para>
        /// </summary>
        public int Locked
        {
            get
            {
                return this.locked;
            }
            set
            {
                if (value != this.locked)
                {
                    this.locked = value;
                    Modify();
                }
            }
        }

        /// <summary>
        /// Unique id of the tendon.
        /// </summary>
        public int TendonUniqueId
        {
            get
            {
                return CreateTendonUniqueId();
            }
        }

        #endregion

        
        #region work with a events

        public override void OnLoad()
        {
            base.OnLoad();
            // Event subscriptions and the back reference are not persisted, so they are restored
            // after loading.
            ObservableItemsTools.AttachObservedValue<ITendonGeometry>(this.geometry, OnPropertyChangedHandler);
            if (geometry != null)
            {
                ((geometry as TendonGeometry)).Tendon = this;
            }
        }

        public override object Clone()
        {
            // The clone must not share geometry; it gets its own lazily on first access.
            object c = base.Clone();
            (c as TendonBase).geometry = null;
            (c as IMemberAttributes).RemoveAllAttributes();

            // Only cloneable attributes are copied into the clone; others are dropped.
            foreach (var i in ((IMemberAttributes)this).GetAttributesOfType<ICloneable>())
            {
                (c as IMemberAttributes).AddAttribute(i.Clone());
            }

            return c;
        }

        protected override void OnPropertyChangedHandler(object sender, System.ComponentModel.PropertyChangedEventArgs arg)
        {
            base.OnPropertyChangedHandler(sender, arg);

            // Geometry changes are re-raised as a change of the Geometry property of the tendon.
            if (sender is ITendonGeometry)
            {
                OnPropertyChanged("Geometry");
                return;
            }
        }
        #endregion
        #region ITendonGeometryMerging

        /// <summary>
        /// Geometry merging type
        /// </summary>
        public MergingGeometryType MergingGeometryType
        {
            get
            {
                return GetMergingGeometryType();
            }
        }

        #endregion
        internal void ClearEvents()
        {
            this.ClearAllEvents();
        }

        #region protected abstract methods
        protected abstract MergingGeometryType GetMergingGeometryType();
        protected abstract int CreateTendonUniqueId();
        #endregion

        #region internal virtual methods

        /// <summary>
        /// Notifies the tendon type object that the geometry of tendon changed.
        /// </summary>
        /// <param name="oldValue">Previous geometry</param>
        /// <param name="newValue">New geometry</param>
        protected virtual void GeometryChanged(ITendonGeometry oldValue, ITendonGeometry newValue)
        {
        }

        #endregion

    }
}
