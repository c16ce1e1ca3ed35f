using System;
using System.Collections.Generic;
using System.Linq;
using SyneLin.OpenModel;
using SyneLin.BriviDex;
using GALVENO.StructModel.Libraries.Prestress;
using GALVENO.Services.Prestress;
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using GALVENO.StructModel.Loading;
using SyneLin.OpenModel.Loading;
using GALVENO.Services;
using GALVENO.BasicTypes;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Bonded tendon.
	/// </summary>
	[BriviDexIgnoreClass]
	internal class BondedTendon : TendonBase, ITendonCalculationData, ITendonSolverData, IBondedTendon
	{
		private ITendonDuct duct;

		private ITendonAnchor anchorBegin;

		private ITendonAnchor anchorEnd;

		private IList<ITendonCoupler> couplers;

		private IPrestressingJack jack;

		/// <summary>
		/// Residual friction coeficient.
		/// </summary>
		private double frictionCoefficient;

		/// <summary>
		/// Unintended angular change per 1 m.
		/// </summary>
		private double unintendedAngularChangePerUnit;

		/// <summary>
		/// Stressing end.
		/// </summary>
		private TendonIndication indication;

		/// <summary>
		/// Stressing procedure type in the end B.
		/// </summary>
		private IStressingProcedureType stressingProcedure;

		/// <summary>
		/// Duration of short therm relaxation.
		/// </summary>
		private double durationOfShortTermRelaxation;

		/// <summary>
		/// Anchorage set in the end B.
		/// </summary>
		private double anchorageSetBegin;

		/// <summary>
		/// Anchorage set in the end A.
		/// </summary>
		private double anchorageSetEnd;

		/// <summary>
		/// Stress during correcting in the end B.
		/// </summary>
		private double stressDuringCorrectingBegin;

		/// <summary>
		/// Stress during correcting in the end A.
		/// </summary>
		private double stressDuringCorrectingEnd;

		/// <summary>
		/// Duration of keeping stress in the end A.
		/// </summary>
		private double durationOfKeepingStress;

		/// <summary>
		/// Initial stress in the end B.
		/// </summary>
		private double initialStressBegin;

		/// <summary>
		/// Initial stress in the end A.
		/// </summary>
		private double initialStressEnd;

		/// <summary>
		/// How tendon is projected onto faces.
		/// </summary>
		private TendonProjectionType tendonProjection;

		/// <summary>
		/// How is the tendon allocated in the end B.
		/// </summary>
		private WayOfTendonAllocationType wayOfAllocationBegin;

		/// <summary>
		/// How is the tendon allocated in the end A.
		/// </summary>
		private WayOfTendonAllocationType wayOfAllocationEnd;

		/// <summary>
		/// Location of the tendon in the end B.
		/// </summary>
		private double locationBegin;

		/// <summary>
		/// Location of the tendon in the end A.
		/// </summary>
		private double locationEnd;

		/// <summary>
		/// List of allocation objects.
		/// </summary>
		private IList<IModelItem> allocation;

		private bool sliding;

		#region Initialize
		/// <summary>
		/// Default constructor.
		/// </summary>
		public BondedTendon()
		{
		}

		/// <summary>
		/// Constructor with stressing procedure type.
		/// </summary>
		/// <param name="stressingProcedureType">The stressing procedure type.</param>
		public BondedTendon(IStressingProcedureType stressingProcedureType)
		{
			StressingProcedure = stressingProcedureType;
		}

		#endregion Initialize

		#region Public properties
		#region IBondedTendon

		public ITendonDuct Duct
		{
			get { return duct; }
			set
			{
				if (duct != value)
				{
					duct = value;
					Modify();
				}
			}
		}

		public ITendonAnchor AnchorBegin
		{
			get { return anchorBegin; }
			set
			{
				if (anchorBegin != value)
				{
					anchorBegin = value;
					Modify();
				}
			}
		}

		public ITendonAnchor AnchorEnd
		{
			get { return anchorEnd; }
			set
			{
				if (anchorEnd != value)
				{
					anchorEnd = value;
					Modify();
				}
			}
		}

		public IList<ITendonCoupler> Couplers
		{
			get { return couplers; }
			set
			{
				if (couplers != value)
				{
					couplers = value;
					Modify();
				}
			}
		}

		public IPrestressingJack Jack
		{
			get { return jack; }
			set
			{
				if (jack != value)
				{
					jack = value;
					Modify();
				}
			}
		}

		public bool Sliding
		{
			get { return sliding; }
			set
			{
				if (sliding == value) return;
				sliding = value;
				Modify();
			}
		}

		#endregion IBondedTendon

		#region ITendonSolverData
		public double FrictionCoefficient
		{
			get { return frictionCoefficient; }
			set
			{
				// Equals is used here, so a NaN value is treated as equal to a stored NaN and does
				// not trigger Modify.
				if (frictionCoefficient.Equals(value)) return;

				frictionCoefficient = value;
				Modify();
			}
		}

		public double UnintendedAngularChangePerUnit
		{
			get { return unintendedAngularChangePerUnit; }
			set
			{
				if (unintendedAngularChangePerUnit.Equals(value)) return;

				unintendedAngularChangePerUnit = value;
				Modify();
			}
		}

		public TendonIndication Indication
		{
			get { return indication; }
			set
			{
				if (indication == value) return;

				indication = value;
				Modify();
			}
		}

		public IStressingProcedureType StressingProcedure
		{
			get { return stressingProcedure; }
			set
			{
				if (stressingProcedure != value)
				{
					stressingProcedure = value;
					Modify();
				}
			}
		}

		public double DurationOfShortTermRelaxation
		{
			get { return durationOfShortTermRelaxation; }
			set
			{
				if (durationOfShortTermRelaxation.Equals(value)) return;

				durationOfShortTermRelaxation = value;
				Modify();
			}
		}

		public double AnchorageSetBegin
		{
			get { return anchorageSetBegin; }
			set
			{
				if (anchorageSetBegin.Equals(value)) return;

				anchorageSetBegin = value;
				Modify();
			}
		}

		public double AnchorageSetEnd
		{
			get { return anchorageSetEnd; }
			set
			{
				if (anchorageSetEnd.Equals(value)) return;

				anchorageSetEnd = value;
				Modify();
			}
		}

		public double StressDuringCorrectingBegin
		{
			get { return stressDuringCorrectingBegin; }
			set
			{
				if (stressDuringCorrectingBegin.Equals(value)) return;

				stressDuringCorrectingBegin = value;
				Modify();
			}
		}

		public double StressDuringCorrectingEnd
		{
			get { return stressDuringCorrectingEnd; }
			set
			{
				if (stressDuringCorrectingEnd.Equals(value)) return;

				stressDuringCorrectingEnd = value;
				Modify();
			}
		}

		public double DurationOfKeepingStress
		{
			get { return durationOfKeepingStress; }
			set
			{
				if (durationOfKeepingStress.Equals(value)) return;

				durationOfKeepingStress = value;
				Modify();
			}
		}

		public double InitialStressBegin
		{
			get { return initialStressBegin; }
			set
			{
				if (initialStressBegin.Equals(value)) return;

				initialStressBegin = value;
				Modify();
			}
		}

		public double InitialStressEnd
		{
			get { return initialStressEnd; }
			set
			{
				if (initialStressEnd.Equals(value)) return;

				initialStressEnd = value;
				Modify();
			}
		}

		/// <summary>
		/// This is the larger initial stress of the stressed ends. Indication B ignores the End
		/// value, and A ignores the Begin value. For example, with indication AandB, Begin 1200 and
		/// End 1350, the result is 1350. With indication B, the result is 1200.
		/// </summary>
		public double MaxAnchorageStress
		{
			get { return Math.Max((indication == TendonIndication.B) ? 0 : InitialStressEnd, (indication == TendonIndication.A) ? 0 : InitialStressBegin); }
		}

		/// <summary>
		/// Blanketing does not apply to bonded tendons. It always reads 0, and values that are set
		/// are discarded.
		/// </summary>
		public double BlanketedLengthBegin
		{
			get { return 0; }
			set { }
		}

		public double BlanketedLengthEnd
		{
			get { return 0; }
			set { }
		}
		#endregion

		public TendonProjectionType TendonProjection
		{
			get { return tendonProjection; }
			set
			{
				if (tendonProjection.Equals(value)) return;

				tendonProjection = value;
				Modify();
			}
		}

		public WayOfTendonAllocationType WayOfAllocationBegin
		{
			get { return wayOfAllocationBegin; }
			set
			{
				if (wayOfAllocationBegin.Equals(value)) return;

				wayOfAllocationBegin = value;
				Modify();
			}
		}

		public WayOfTendonAllocationType WayOfAllocationEnd
		{
			get { return wayOfAllocationEnd; }
			set
			{
				if (wayOfAllocationEnd.Equals(value)) return;

				wayOfAllocationEnd = value;
				Modify();
			}
		}

		public double LocationBegin
		{
			get { return locationBegin; }
			set
			{
				if (locationBegin.Equals(value)) return;

				locationBegin = value;
				Modify();
			}
		}

		public double LocationEnd
		{
			get { return locationEnd; }
			set
			{
				if (locationEnd.Equals(value)) return;

				locationEnd = value;
				Modify();
			}
		}

		/// <summary>
		/// Lazily creates an empty list, so callers never get null. Creating it does not call
		/// Modify.
		/// </summary>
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

		/// <summary>
		/// The base clone leaves the duct and the allocation list shared. Both are copied here so
		/// the clone can be edited on its own. The allocation items themselves stay shared.
		/// Anchors, couplers and the jack remain shared with the original.
		/// </summary>
		public override object Clone()
		{
			object clone = base.Clone();

			var tendon = clone as BondedTendon;

			// deep copy which wasn't performed by the base clone method
			tendon.Duct = (Duct as ICloneable)?.Clone() as ITendonDuct;
			tendon.Allocation = new List<IModelItem>(Allocation);

			return clone;
		}

		/// <summary>
		/// Initializes the tendon.
		/// </summary>
		/// <param name="bondedTendonType">Tendon type.</param>
		/// <param name="duct">Tendon duct.</param>
		/// <param name="anchorBegin">Anchor in the beginning.</param>
		/// <param name="anchorEnd">Anchor in the end.</param>
		/// <param name="couplers">Couplers.</param>
		/// <param name="jack">Stresdsing jack.</param>
		public void Initialize(IBondedTendonType bondedTendonType, ITendonDuct duct, ITendonAnchor anchorBegin, ITendonAnchor anchorEnd, IList<ITendonCoupler> couplers, IPrestressingJack jack)
		{
			((ITendon)this).Material = bondedTendonType.Material;
			((ITendon)this).NumberOfStrand = bondedTendonType.NumberOfStrand;
			// The material and strand count come from the tendon type. The other parts are
			// assigned through their setters, so each change calls Modify.
			Duct = duct;
			AnchorBegin = anchorBegin;
			AnchorEnd = anchorEnd;
			Jack = jack;
			// A new couplers list is created and filled from the given one. Passing null leaves
			// it empty.
			var newCouplers = new List<ITendonCoupler>();
			if (couplers != null)
			{
				foreach (ITendonCoupler coupler in couplers)
					newCouplers.Add(coupler);
			}
			Couplers = newCouplers;
		}

		#endregion // Public properties

		#region Local implementation
		protected override MergingGeometryType GetMergingGeometryType()
		{
			return MergingGeometryType.TwoPoints;
		}

		protected override int CreateTendonUniqueId()
		{
			// Bonded tendons use Id directly as their unique id. Pretensioned tendons offset it so
			// the two ranges stay apart.
			return Id;
		}

		private bool TestDataConsistency(ushort errValue)
		{
			errValue = 0;

			// Only stressing at end B, alone or with A, restricts the procedure. For these
			// indications, StressingProcedure must not be null.
			if (Indication == TendonIndication.B || Indication == TendonIndication.AandB)
				switch (StressingProcedure.Type)
				{
					case ProcedureType.P0100:
					case ProcedureType.P0200:
					case ProcedureType.P0120:
					case ProcedureType.P0210:
					case ProcedureType.P0240:
						break;
					default:
						errValue |= (0xffff | 1);
						break;
				}

			return (errValue == 0);
		}

		#endregion // Local implementation
	}
}
