using GALVENO.Services.Prestress;
using GALVENO.Services;
using GALVENO.StructModel.Loading;
using GALVENO.StructModel.Libraries.Prestress;
using SyneLin.OpenModel.Loading;
using SyneLin.OpenModel;
using SyneLin.BriviDex;
using System.ComponentModel;
using System.Collections.Generic;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Pretensionned tendon group.
	/// </summary>
	[BriviDexIgnoreClass]
	internal class PretensionedTendonGroup : TendonBase, IPretensionedTendonGroup
	{
		/// <summary>
		/// Initial stress.
		/// </summary>
		private double initialStress;

		/// <summary>
		/// List of allocation objects.
		/// </summary>
		private IList<GALVENO.DataModel.IModelItem> allocation;

		/// <summary>
		/// List of tendons.
		/// </summary>
		[System.NonSerialized]
		private IList<ITendon> tendons;

		#region public 
		//structure generator goes over the tendon geometry and creates new tendons
		public IEnumerable<ITendon> Tendons
		{
			// The list is built on first read after creation, cloning or a geometry change, and is
			// cached until the next reset.
			get
			{
				CreateTendonList();
				return this.tendons;
			}
		}
		#endregion

		#region Public properties
		#region ITendonSolverData
		public double FrictionCoefficient
		{
			// Pretensioned tendons does not include no friction coefficient.
			get { return 0; }
			set { }
		}

		public double UnintendedAngularChangePerUnit
		{
			// Pretensioned tendons does not include no angular change per 1 m.
			get { return 0; }
			set { }
		}

		public TendonIndication Indication
		{
			// Pretensioned tendons has a fixed indication.
			get { return TendonIndication.B; }
			set { }
		}

		public IStressingProcedureType StressingProcedure
		{
			// Pretensioned tendons has no stressing procedure.
			get { return null; }
			set { }
		}

		public double DurationOfShortTermRelaxation
		{
			// Pretensioned tendons has no duration.
			get { return 0; }
			set { }
		}

		public double AnchorageSetBegin
		{
			// Pretensioned tendons has no anchorage set.
			get { return 0; }
			set { }
		}

		public double AnchorageSetEnd
		{
			// Pretensioned tendons has no anchorage set.
			get { return 0; }
			set { }
		}

		public double StressDuringCorrectingBegin
		{
			// Pretensioned tendons has no stress during correcting.
			get
			{
				// There is no stress correction for the Begin end of a pretensioned tendon
				return 0;

			}
			set
			{
				throw new System.NotImplementedException();
			}
		}


		public double StressDuringCorrectingEnd
		{
			get
			{
				throw new System.NotImplementedException();
			}
			set
			{
				throw new System.NotImplementedException();
			}
		}

		public double DurationOfKeepingStress
		{
			// Pretensioned tendons has no duration of keeping stress.
			get { return 0; }
			set { }
		}

		public double InitialStressBegin
		{
			get { return initialStress; }
			set
			{
				if (!Extension.IsEqual(initialStress, value, 1e-10))
				{
					initialStress = value;
					Modify();
				}
			}
		}

		public double InitialStressEnd
		{
			// Pretensioned tendons has the same initial stress in the end.
			get { return initialStress; }
			// This shares the field with InitialStressBegin, so both ends always have the same
			// stress.
			set { }
		}

		public double MaxAnchorageStress
		{
			get { return System.Math.Max((Indication == TendonIndication.B) ? 0 : InitialStressEnd, (Indication == TendonIndication.A) ? 0 : InitialStressBegin); }
		}
		#endregion

		public TendonProjectionType TendonProjection
		{
			get { throw new System.NotImplementedException(); }
			set { throw new System.NotImplementedException(); }
		}

		public WayOfTendonAllocationType WayOfAllocationBegin
		{
			get { throw new System.NotImplementedException(); }
			set { throw new System.NotImplementedException(); }
		}

		public WayOfTendonAllocationType WayOfAllocationEnd
		{
			get { throw new System.NotImplementedException(); }
			set { throw new System.NotImplementedException(); }
		}

		public double LocationBegin
		{
			get { throw new System.NotImplementedException(); }
			set { throw new System.NotImplementedException(); }
		}

		public double LocationEnd
		{
			get { throw new System.NotImplementedException(); }
			set { throw new System.NotImplementedException(); }
		}

		public IList<GALVENO.DataModel.IModelItem> Allocation
		{
			get
			{
				if (allocation == null) allocation = new List<GALVENO.DataModel.IModelItem>();
				return allocation;
			}
			set
			{
				if (allocation != value)
				{
					allocation = value;
					Modify();
				}
			}
		}

		public override object Clone()
		{
			var clone = base.Clone() as PretensionedTendonGroup;
			// The clone would otherwise share the cached list of items, which point back to the
			// original group. Clearing it makes the clone build its own items.
			clone.tendons = null;
			return clone;
		}

		#endregion // Public properties

		#region Local methods
		/// <summary>
		/// Any change to the geometry, source geometry or reference geometry property makes the
		/// cached items out of date. They are dropped before the base handling runs.
		/// </summary>
		protected override void OnPropertyChangedHandler(object sender, PropertyChangedEventArgs arg)
		{
			// each time the geometry changes, reset the sub-tendons
			if (arg.PropertyName == "Geometry" || arg.PropertyName == "SourceGeometry" || arg.PropertyName == "ReferenceGeometry")
				ResetTendons();
			base.OnPropertyChangedHandler(sender, arg);
		}

		protected override void GeometryChanged(ITendonGeometry oldValue, ITendonGeometry newValue)
		{
			base.GeometryChanged(oldValue, newValue);
			ResetTendons();
		}

		private void ResetTendons()
		{
			if (tendons == null)
				return;

			// The list is cleared before it is released, so a caller still holding the enumeration
			// from Tendons sees it empty.
			tendons.Clear();
			tendons = null;
		}

		// For the time being, this is the place where the sub-tendons are created.
		// This class is derived from TendonBase and can be serialized
		// Currently (24.9.2014) this should not modify the state of the model
		private void CreateTendonList()
		{
			// Cached. It is rebuilt only after ResetTendons or on a fresh clone.
			if (this.tendons != null)
				return;

			this.tendons = new List<ITendon>();

			var srcGeom = Geometry.SourceGeometry as ITendonSourceGeometryPretensionedGroupBase;
			// Without a group source geometry, the list stays empty but non-null. That empty list
			// is cached until the next reset.
			if ((srcGeom == null) || (srcGeom.Geometries == null))
				return;
			int i = 0;
			foreach (var item in srcGeom.Geometries)
			{
				// Items are numbered from 1 in source order, for example "G/1" and "G/2" for a
				// group named G. The same number is passed to each item.
				var name = string.Format("{0}/{1}", this.Name, ++i);
				PretensionedTendonGroupItem tendon = new PretensionedTendonGroupItem(this, i, name);
				// Each item shares the group's reference geometry, and takes one sub-geometry as
				// its own source.
				tendon.Geometry.ReferenceGeometry = this.Geometry.ReferenceGeometry;
				tendon.Geometry.SourceGeometry = item;
				this.tendons.Add(tendon);
			}

		}

		protected override MergingGeometryType GetMergingGeometryType()
		{
			return MergingGeometryType.PolyLine;
		}

		protected override int CreateTendonUniqueId()
		{
			return Id + 0x40000000;
		}

		#endregion // Local implementation
	}
}
