/*
 * Abstract base for a reinforcement bar element holding its material, diameter, group id, bar
 * shape, parent element and allocation element. Material, shape and allocation element are lazily
 * loaded references paired with container identifiers. The parent element is held directly, built
 * by type in SetRebarParentElement, and linked back to this rebar through SetParent both when it
 * is assigned and again in OnLoad.
 */
using System;
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using GALVENO.StructModel.Libraries;
using GALVENO.StructModel.Libraries.Material;
using PrideZa.BasicTypes;

namespace GALVENO.StructModel.Structure
{
	public abstract class RebarBase : ElementBase, IRebarBase
	{
		private IMatReinforcement material;

		private ItemInContainerId materialIdentifier;

		private double diameter;

		private int groupId;

		private IRebarShape rebarShape;

		private ItemInContainerId rebarShapeIdentifier;

		private IRebarParentElementBase rebarParentElement;

		private IModelItem rebarAllocationElement;

		private ItemInContainerId rebarAllocationElementIdentifier;

		protected RebarBase()
		{
		}

		public IMatReinforcement Material
		{
			get
			{
				return LazyLoadedStorageItem<IMatReinforcement>.GetValue(this, materialIdentifier, ref material);
			}
			set
			{
				LazyLoadedStorageItem<IMatReinforcement>.SetValue(this, ref materialIdentifier, ref material, value);
			}
		}

		/// <summary>
		/// Diameter [mm]
		/// </summary>
		public double Diameter
		{
			get
			{
				return diameter;
			}
			set
			{
				diameter = value;
				// Marks the element modified on every assignment, even when the value is
				// unchanged, unlike GroupId.
				Modify();
			}
		}

		public int GroupId
		{
			get { return groupId; }
			set
			{
				// Only a real change marks the element modified.
				if (groupId != value)
				{
					groupId = value;
					Modify();
				}
			}
		}

		public IRebarShape RebarShape
		{
			get
			{
				return LazyLoadedStorageItem<IRebarShape>.GetValue(this, rebarShapeIdentifier, ref rebarShape);
			}
			set
			{
				LazyLoadedStorageItem<IRebarShape>.SetValue(this, ref rebarShapeIdentifier, ref rebarShape, value);
			}
		}
		
		public IRebarParentElementBase RebarParentElement
		{
			get
			{
				return rebarParentElement;
			}
			set
			{
				// Reassigning the same object does nothing; SetParent runs only for a new value
				// that is a RebarParentElementBase, and null clears the link without any call.
				if (!ReferenceEquals(value, rebarParentElement))
				{
					rebarParentElement = value;
					(rebarParentElement as RebarParentElementBase)?.SetParent(this);
				}
			}
		}

		public IModelItem RebarAllocationElement
		{
			get
			{
				return LazyLoadedStorageItem<IModelItem>.GetValue(this, rebarAllocationElementIdentifier, ref rebarAllocationElement);
			}
			set
			{
				LazyLoadedStorageItem<IModelItem>.SetValue(this, ref rebarAllocationElementIdentifier, ref rebarAllocationElement, value);
			}
		}

		public double Area 
		{ 
			get
			{ 
				// Circle area from the diameter, pi*d*d/4: d = 10 gives 78.54, in mm² when the
				// diameter is in mm.
				return 0.25 * diameter * diameter * Math.PI;
			}
		}
		
		/// <summary>
		/// Wraps child by its runtime type, tested in the order point, polyline, 1D member, design
		/// member; the first match wins, null clears the parent element, and any other type throws
		/// NotSupportedException. span is used only for a design member.
		/// </summary>
		public void SetRebarParentElement(IModelItem child,ISpan span=null)
		{
			if (child == null)
			{
				RebarParentElement = null;
				return;
			}
			
			if (child is Point3D)
			{
				RebarParentElement = new RebarParentElementPoint3D(this, child as Point3D);
				return;
			}

			if (child is IPolyLine3D)
			{
				RebarParentElement = new RebarParentElementPolyline3D(this, child as IPolyLine3D);
				return;
			}

			if (child is IMember1D)
			{
				RebarParentElement = new RebarParentElementMember1D(this, child as IMember1D);
				return;
			}

			if (child is Common.CheckMember.IDesignMember)
			{

                RebarParentElement = span == null ? new RebarParentElementDesignMember(this, child as Common.CheckMember.IDesignMember) :
                                                      new SpanRebarParentElementDesignMember(this, child as Common.CheckMember.IDesignMember, span);
				return;
			}

			throw new NotSupportedException();
		}
		
		/// <summary>
		/// do deepcloning excepting RebarPoints
		/// And do not allways makes DeepClone -> must will be setting manualy
		/// </summary>
		public static void DeepClonePropertiesByReference(IRebarBase source, IRebarBase destination)
		{
			// Copies references rather than the objects themselves: both rebars share material,
			// shape, parent and allocation objects, and GroupId is left as it was.
			destination.Id = source.Id;
			destination.Material = source.Material;
			destination.Diameter = source.Diameter;
			destination.RebarShape = source.RebarShape;
			destination.RebarParentElement = source.RebarParentElement;
			destination.RebarAllocationElement = source.RebarAllocationElement;
		}

		public virtual void FromRebarGeneralByReference(IRebarGeneral source)
		{
			Id = source.Id;
			Material = source.Material;
			Diameter = source.Diameter;
			RebarShape = source.RebarShape;
			RebarParentElement = source.RebarParentElement;
			RebarAllocationElement = source.RebarAllocationElement;
		}

		public override void OnLoad()
		{
			base.OnLoad();

			// Repeats the back-link that the setter makes, for a value restored by loading.
			if (rebarParentElement != null)
			{
				(rebarParentElement as RebarParentElementBase).SetParent(this);
			}
		}
	}
}
