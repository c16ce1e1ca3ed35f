/*
 * Represents one tendon of a pretensioned tendon group and passes almost all of its data through
 * to that group. The item itself stores only its id, its name and its own geometry, which is
 * created on first use. Material, strand counts, load case, calculation and solver settings, and
 * attributes are read from and written to the parent group. A change made through one item is
 * therefore seen by every item of the same group. The parent is held through a weak reference, so
 * the items do not keep the group alive, and the delegating members need a live parent. Its
 * polygon merging type makes TendonGeometry build polygon-style final geometry for these tendons.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Loading;
using GALVENO.DataModel;
using SyneLin.BriviDex;
using GALVENO.StructModel.Libraries.Prestress;
using GALVENO.Services.Prestress;

namespace GALVENO.StructModel.Structure
{
    /// <summary>
    /// A single tendon of a tendon group of type PretensionedTendonGroup. Used for the essential part of the prestressing of a reinforced concrete structure and pretensioned steel systems.
    /// <para>Implement the interface <c>IPretensionedTendonGroupItem</c>.</para>
    /// </summary>
    [BriviDexIgnoreClass]
    internal class PretensionedTendonGroupItem : IMemberAttributes, ITendon, IComparable, ITendonSolverData, ITendonCalculationData, IPretensionedTendonGroupItem, IPretensionedTendon, ITendonGeometryMerging
    {
        #region private fields

        /// <summary>
        /// Weak link to the owning group. Every delegating member below reads the group through
        /// this link, and once the group has been collected TendonGroup returns null.
        /// </summary>
        private WeakReference parentGroup;

        /// <summary>
        /// The id and name are the only identity data held by the item. The id orders items in
        /// CompareTo and is the shifted part of TendonUniqueId.
        /// </summary>
        private int id = 0;

        private string name = "";

        /// <summary>
        /// Stays null until Geometry is first read. Each item then gets its own TendonGeometry,
        /// while all other tendon data stays in the group.
        /// </summary>
        private ITendonGeometry geometry = null;

        #endregion

        #region constructor

        public PretensionedTendonGroupItem(IPretensionedTendonGroup parent, int id, string name)
        {
            this.TendonGroup = parent;
            this.id = id;
            this.name = name;
        }

        #endregion

        #region internal properties

        public IPretensionedTendonGroup TendonGroup
        {
            get 
            {
                if (parentGroup != null)
                {
                    return parentGroup.Target as IPretensionedTendonGroup;
                }
                return null; 
            }
            // The first assignment creates the WeakReference. Later assignments retarget that same
            // WeakReference object instead of creating a new one.
            protected set 
            {
                if (parentGroup == null)
                {
                    parentGroup = new WeakReference(value);
                }
                else if (parentGroup.Target != value)
                {
                    parentGroup.Target = value;
                }
            }
        }

        #endregion
        #region IModelItem

        /// <summary>
        /// Returns Guid.Empty for every item.
        /// </summary>
        public Guid ContainerID
        {
            get
            {
                return Guid.Empty;
            }
        }

        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// Modify and NotifyAllChanges do nothing on the item. Values set through the delegating
        /// setters go to the group's own setters.
        /// </summary>
        public void Modify() 
        {
        }

        public void NotifyAllChanges() 
        {
        }

        /// <summary>
        /// Compares the current instance with another object of the same type and returns an
         /// integer that indicates
        /// whether the current instance precedes, follows, or occurs in the same
        /// position in the sort order as the other object.
        /// </summary>
        /// <param name="obj">IModelItem An object to compare with an IModelItem.</param>
        /// <returns>
        /// -1 – this instance is less then <c>obj</c> parameter
        /// 0 – this instance is same as <c>obj</c> parameter
        /// +1 – this instance is greater then <c>obj</c> parameter 
        /// </returns>
        public int CompareTo(Object obj)
        {
            // Items of the same runtime type are ordered by Id. For example, an item with Id 2
            // compared to one with Id 7 gives -1, and two items with Id 4 give 0.
            if (this.GetType().Equals(obj.GetType()))
            {
                IModelItem comparedObj = obj as IModelItem;

                if (this.Id.Equals(comparedObj.Id)) return 0;
                else if (this.Id < comparedObj.Id) return -1;

                return 1;				
            }

            // Objects of different types are ordered by the hash codes of their Type objects. Such
            // a comparison never returns 0, and its order depends on those runtime hash values.
            if (this.GetType().GetHashCode() < obj.GetType().GetHashCode()) return -1;

            return 1;
        }

        #endregion
        #region ITendon

        /// <summary>
        /// This member and the following ITendon members read and write the parent group directly,
        /// so a value set here is shared by all items of that group.
        /// </summary>
        public IMatPrestressSteel Material
        {
            get
            {
                return TendonGroup.Material;
            }
            set
            {
                TendonGroup.Material = value;
            }
        }

        public long NumberOfStrand
        {
            get
            {
                return TendonGroup.NumberOfStrand;
            }
            set
            {
                TendonGroup.NumberOfStrand = value;
            }
        }

        public long NumberTendonInGroup
        {
            get
            {
                return TendonGroup.NumberTendonInGroup;
            }
            set
            {
                TendonGroup.NumberTendonInGroup = value;
            }
        }

        public ILoadCase LoadCase
        {
            get
            {
                return TendonGroup.LoadCase;
            }
            set
            {
                TendonGroup.LoadCase = value;
            }
        }

        /// <summary>
        /// Unlike the shared data, the geometry belongs to this item. On first read it is created
        /// bound to this item, and the setter points the new geometry's Tendon back to this item
        /// through a cast to TendonGeometry.
        /// </summary>
        public ITendonGeometry Geometry 
        {
            get
            {
                if (geometry == null)
                {
                    geometry = new TendonGeometry(this);
                }
                return geometry;
            }
            set
            {
                if (geometry != value)
                {
                    geometry = value;
                    (geometry as TendonGeometry).Tendon = this;
                }
            }
        }

        /// <summary>
        /// Area and Diameter are returned from the group as they are, with no computation done on
        /// the item.
        /// </summary>
        public double Area
        {
            get
            {
                return TendonGroup.Area;
            }
        }

        public double Diameter
        {
            get
            {
                return TendonGroup.Diameter;
            }
        }

        public int Locked
        {
            get
            {
                return TendonGroup.Locked;
            }
            set
            {
                TendonGroup.Locked = value;
            }
        }

        public int TendonUniqueId
        {
            get
            {
                // Adds 0x40000000, the group Id and the item Id shifted left by 22 bits. For
                // example, group Id 5 and item Id 3 give 1073741824 + 5 + 12582912 = 1086324741.
                return 0x40000000 + TendonGroup.Id + (this.Id<<22);
            }
        }

        #endregion
        #region ITendonCalculationData

        /// <summary>
        /// The calculation settings from here on are reached by casting the group to
        /// ITendonCalculationData. The group must implement that interface for these members to
        /// work.
        /// </summary>
        public double FrictionCoefficient
        {
            get
            {
                return (this.TendonGroup as ITendonCalculationData).FrictionCoefficient;
            }
            set 
            {
                (this.TendonGroup as ITendonCalculationData).FrictionCoefficient = value;
            }
        }

        public double UnintendedAngularChangePerUnit
        {
            get
            { 
                return (this.TendonGroup as ITendonCalculationData).UnintendedAngularChangePerUnit;
            }
            set 
            {
                (this.TendonGroup as ITendonCalculationData).UnintendedAngularChangePerUnit = value;
            }
        }

        public TendonIndication Indication
        {
            get
            {
                return (this.TendonGroup as ITendonCalculationData).Indication;
            }
            set
            {
                (this.TendonGroup as ITendonCalculationData).Indication = value;
            }
        }

        public IStressingProcedureType StressingProcedure
        {
            get
            {
                return (this.TendonGroup as ITendonCalculationData).StressingProcedure;
            }
            set
            {
                (this.TendonGroup as ITendonCalculationData).StressingProcedure = value;
            }
        }

        public double DurationOfShortTermRelaxation
        {
            get
            {
                return (this.TendonGroup as ITendonCalculationData).DurationOfShortTermRelaxation;
            }
            set 
            {
                (this.TendonGroup as ITendonCalculationData).DurationOfShortTermRelaxation = value;
            }
        }

        public double AnchorageSetBegin
        {
            get
            {
                return (this.TendonGroup as ITendonCalculationData).AnchorageSetBegin;
            }
            set 
            {
                (this.TendonGroup as ITendonCalculationData).AnchorageSetBegin = value;
            }
        }

        public double AnchorageSetEnd
        {
            get
            {
                return (this.TendonGroup as ITendonCalculationData).AnchorageSetEnd;
            }
            set 
            {
                (this.TendonGroup as ITendonCalculationData).AnchorageSetEnd = value;
            }
        }

        public double StressDuringCorrectingBegin
        {
            get
            {
                return (this.TendonGroup as ITendonCalculationData).StressDuringCorrectingBegin;
            }
            set
            {
                (this.TendonGroup as ITendonCalculationData).StressDuringCorrectingBegin = value;
            }
        }

        public double StressDuringCorrectingEnd
        {
            get
            {
                return (this.TendonGroup as ITendonCalculationData).StressDuringCorrectingEnd;
            }
            set
            {
                (this.TendonGroup as ITendonCalculationData).StressDuringCorrectingEnd = value;
            }
        }

        public double DurationOfKeepingStress
        {
            get
            {
                return (this.TendonGroup as ITendonCalculationData).DurationOfKeepingStress;
            }
            set
            {
                (this.TendonGroup as ITendonCalculationData).DurationOfKeepingStress = value;
            }
        }

        public double InitialStressBegin
        {
            get
            {
                return (this.TendonGroup as ITendonCalculationData).InitialStressBegin;
            }
            set
            {
                (this.TendonGroup as ITendonCalculationData).InitialStressBegin = value;
            }
        }
        public double InitialStressEnd
        {
            get
            {
                return (this.TendonGroup as ITendonCalculationData).InitialStressEnd;
            }
            set
            {
                (this.TendonGroup as ITendonCalculationData).InitialStressEnd = value;
            }
        }

        /// <summary>
        /// This value can only be read; there is no setter to pass through.
        /// </summary>
        public double MaxAnchorageStress
        {
            get
            {
                return (this.TendonGroup as ITendonCalculationData).MaxAnchorageStress;
            }
        }

        #endregion
        #region ITendonSolverData

        /// <summary>
        /// The solver settings follow the same pattern through a cast of the group to
        /// ITendonSolverData.
        /// </summary>
        public TendonProjectionType TendonProjection
        {
            get 
            {
                return (this.TendonGroup as ITendonSolverData).TendonProjection;
            }
            set
            {
                (this.TendonGroup as ITendonSolverData).TendonProjection = value;
            }
        }

        public WayOfTendonAllocationType WayOfAllocationBegin
        {
            get 
            {
                return (this.TendonGroup as ITendonSolverData).WayOfAllocationBegin;
            }
            set 
            {
                (this.TendonGroup as ITendonSolverData).WayOfAllocationBegin = value;
            }
        }

        public WayOfTendonAllocationType WayOfAllocationEnd
        {
            get 
            {
                return (this.TendonGroup as ITendonSolverData).WayOfAllocationEnd;
            }
            set 
            {
                (this.TendonGroup as ITendonSolverData).WayOfAllocationEnd = value;
            }
        }

        public double LocationBegin
        {
            get 
            {
                return (this.TendonGroup as ITendonSolverData).LocationBegin;
            }
            set 
            {
                (this.TendonGroup as ITendonSolverData).LocationBegin = value;
            }
        }

        public double LocationEnd
        {
            get 
            {
                return (this.TendonGroup as ITendonSolverData).LocationEnd;
            }
            set 
            {
                (this.TendonGroup as ITendonSolverData).LocationEnd = value;
            }
        }

        public IList<IModelItem> Allocation
        {
            get 
            { 
                return (this.TendonGroup as ITendonSolverData).Allocation;
            }
            set 
            {
                (this.TendonGroup as ITendonSolverData).Allocation = value;
            }
        }

        #endregion
        #region IMemberAttributes interface

        public IEnumerable MyAttributes
        {
            get
            {
                // The attribute members forward to the group when it implements IMemberAttributes.
                // Otherwise, reads return null, default or false, and adds and removes are
                // ignored.
                if (TendonGroup != null && TendonGroup is IMemberAttributes)
                {
                    return (TendonGroup as IMemberAttributes).MyAttributes;
                }
                return null;
            }
        }

        public T GetAttribute<T>()
        {
            if (TendonGroup != null && TendonGroup is IMemberAttributes)
            {
                return (TendonGroup as IMemberAttributes).GetAttribute<T>();
            }
            return default(T);
        }

        public bool GetAttribute<T>(out T attribute)
        {
            if (TendonGroup != null && TendonGroup is IMemberAttributes)
            {
                return (TendonGroup as IMemberAttributes).GetAttribute<T>(out attribute);
            }
            attribute = default(T);
            return false;
        }

        public IEnumerable<T> GetAttributesOfType<T>()
        {
            if (TendonGroup != null && TendonGroup is IMemberAttributes)
            {
                return (TendonGroup as IMemberAttributes).GetAttributesOfType<T>();
            }
            return null;
        }

        public void AddAttribute(object attribute)
        {
            if (TendonGroup != null && TendonGroup is IMemberAttributes)
            {
                (TendonGroup as IMemberAttributes).AddAttribute(attribute);
            }
        }

        public void RemoveAttribute(object attribute)
        {
            if (TendonGroup != null && TendonGroup is IMemberAttributes)
            {
                (TendonGroup as IMemberAttributes).RemoveAttribute(attribute);
            }
        }

        public void RemoveAllAttributes()
        {
            if (TendonGroup != null && TendonGroup is IMemberAttributes)
            {
                (TendonGroup as IMemberAttributes).RemoveAllAttributes();
            }
        }

        public bool HasAttribute<T>()
        {
            if (TendonGroup != null && TendonGroup is IMemberAttributes)
            {
                return (TendonGroup as IMemberAttributes).HasAttribute<T>();
            }

            return false;
        }

        #endregion

        #region ICloneable

        /// <summary>
        /// A copy of the item in the same group, under the same id and name; as a cloned tendon it
        /// gets its own geometry on first access.
        /// </summary>
        object ICloneable.Clone()
        {
            // MemberwiseClone gives the copy the same parentGroup WeakReference object as the
            // original. Because the TendonGroup setter retargets that object, a later change of
            // group on one of them also affects the other.
            PretensionedTendonGroupItem copy = (PretensionedTendonGroupItem)MemberwiseClone();
            copy.geometry = null;
            return copy;
        }

        #endregion

        #region ITendonGeometryMerging

        public MergingGeometryType MergingGeometryType
        {
          // Because this is AsPolygon, TendonGeometry.MergeGeometry builds this tendon's final
          // geometry with CreateTendonFinalGeometryAsPolygon.
          get => MergingGeometryType.AsPolygon;
        }

        #endregion
    }
}
