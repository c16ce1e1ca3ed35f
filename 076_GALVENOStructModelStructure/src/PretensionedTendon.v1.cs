using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using SyneLin.OpenModel;
using SyneLin.BriviDex;
using GALVENO.DataModel;
using GALVENO.StructModel.Libraries.Prestress;
using GALVENO.Services.Prestress;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Pretensionned tendon.
	/// </summary>
	[BriviDexIgnoreClass]
	internal class PretensionedTendon : TendonBase, IPretensionedTendon
	{
		/// <summary>
		/// Initial stress.
		/// </summary>
		private double initialStress;

		/// <summary>
		/// List of allocation objects.
		/// </summary>
		private IList<IModelItem> allocation;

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
				// The Begin getter returns 0, but setting it throws.
				throw new NotImplementedException();
			}
		}


		public double StressDuringCorrectingEnd
		{
			get
			{
				// Both reading and writing throw.
				throw new NotImplementedException();
			}
			set
			{
				throw new NotImplementedException();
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
				// Because of the numerical errors of the solver representation on 
				// individual positions, we need weaker equality criterion to avoid 
				// pre-compute loads scattering around the tendon.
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
			set { }
		}

		public double MaxAnchorageStress
		{
			// Indication is fixed at B, so this always equals InitialStressBegin.
			get { return Math.Max((Indication == TendonIndication.B) ? 0 : InitialStressEnd, (Indication == TendonIndication.A) ? 0 : InitialStressBegin); }
		}
		#endregion

		public TendonProjectionType TendonProjection
		{
			// Projection, allocation way and location are not supported here. Any access throws.
			get { throw new NotImplementedException(); }
			set { throw new NotImplementedException(); }
		}

		public WayOfTendonAllocationType WayOfAllocationBegin
		{
			get { throw new NotImplementedException(); }
			set { throw new NotImplementedException(); }
		}

		public WayOfTendonAllocationType WayOfAllocationEnd
		{
			get { throw new NotImplementedException(); }
			set { throw new NotImplementedException(); }
		}

		public double LocationBegin
		{
			get { throw new NotImplementedException(); }
			set { throw new NotImplementedException(); }
		}

		public double LocationEnd
		{
			get { throw new NotImplementedException(); }
			set { throw new NotImplementedException(); }
		}

		public IList<IModelItem> Allocation
		{
			get
			{
				if (allocation == null)
					allocation = new List<IModelItem>();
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
			return base.Clone();
		}

		#endregion // Public properties

		#region Local properties
		protected override void OnPropertyChangedHandler(object sender, PropertyChangedEventArgs arg)
		{
			base.OnPropertyChangedHandler(sender, arg);
		}

		protected override void GeometryChanged(ITendonGeometry oldValue, ITendonGeometry newValue)
		{
			base.GeometryChanged(oldValue, newValue);
		}


		protected override MergingGeometryType GetMergingGeometryType()
		{
			return MergingGeometryType.PolyLine;
		}

		protected override int CreateTendonUniqueId()
		{
			// The offset separates pretensioned ids from bonded tendon ids, which use Id directly.
			return Id + 0x40000000;
		}

		#endregion // Local properties
	}
}
