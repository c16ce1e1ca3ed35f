using System;
using GALVENO.Common.UnitConverters;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Libraries.Material.ECEN
{
	/// <summary>
	/// Prestressing steel by EN 1992-1-1 3.3 (EN 10138): characteristic tensile strength fpk,
	/// 0.1% proof stress fp01k, strain at maximum load epsuk; the relaxation by the code's classes
	/// (3.3.2).
	/// </summary>
	public class MatPrestressSteelECEN : MaterialPrestressSteel, IMatPrestressSteelECEN
	{
		private IRelaxationTable relaxationTable;

		public MatPrestressSteelECEN()
		{
			SetDefaultPropertiesFromCode(0);
		}

		public bool CalculateDependentValues { get; set; }

		[Unit(UnitConverterType.Stress)]
		public double Fm { get; set; }

		[Unit(UnitConverterType.Stress)]
		public double Fp01 { get; set; }

		public double Agt { get; set; }

		public double Fr { get; set; }

		[Unit(UnitConverterType.Stress)]
		public double Fpk { get; set; }

		[Unit(UnitConverterType.Stress)]
		public double Fp01k { get; set; }

		public double Epsuk { get; set; }

		public PrestressSteelType Type { get; set; }

		public SurfaceCharacteristicType SurfaceCharacteristic { get; set; }

		public ProductionType Production { get; set; }

		public ReinfDiagramType DiagramType { get; set; }

		public RelaxationTableType RelaxationTableType { get; set; }

		public RelaxationClassType RelaxationClass { get; set; }

		/// <summary>
		/// The relaxation by the code's class (EN 1992-1-1 3.3.2); tables of another kind than by
		/// code are in no part, so every type takes it.
		/// </summary>
		protected override IRelaxationTable GetRelaxationTable()
		{
			if (relaxationTable == null)
				relaxationTable = new RelaxationTableByCodeECEN(this);
			return relaxationTable;
		}

		/// <summary>The losses of 3.3.2 are given against the characteristic strength fpk.</summary>
		protected override double GetRelaxationComparativeStrength()
		{
			return Fpk;
		}

		protected override double GetEquivalentDiameter()
		{
			return Diameter;
		}

		public void UpdateRelaxationTable(IMatPrestressSteelECEN from)
		{
			// The table by code reads everything from its material, so this material gets its own.
			relaxationTable = new RelaxationTableByCodeECEN(this);
		}

		public override object Clone()
		{
			var copy = new MatPrestressSteelECEN();
			MaterialHelperEc2.CopyPrestressReinforcementPropertyMaterial(this, copy);
			copy.Name = Name;
			return copy;
		}

		/// <summary>
		/// The strand Y1860S7 (EN 10138-3, 15.7 mm, 150 mm2): fpk 1860 MPa, fp01k 1600 MPa,
		/// epsuk 3.5 %, class 2 (low relaxation), Ep 195 GPa (3.3.6 (3)).
		/// </summary>
		protected override void SetDefaultPropertiesFromCode(int position)
		{
			if (position != 0)
				throw new ArgumentOutOfRangeException(nameof(position), position, @"position is out of range");

			Name = "Y1860S7-15.7";
			E = 1.95E11;
			Poisson = 0.3;
			G = E / (2 * (1 + Poisson));
			UnitMass = 7850;
			ThermalExpansion = 1.2E-5;
			SpecificHeat = 600;
			ThermalConductivity = 45;
			Fpk = 1860E6;
			Fp01k = 1600E6;
			Epsuk = 0.035;
			Diameter = 0.0157;
			Area = 1.5E-4;
			Type = PrestressSteelType.Strand;
			SurfaceCharacteristic = SurfaceCharacteristicType.Smooth;
			Production = ProductionType.LowRelaxation;
			DiagramType = ReinfDiagramType.BilinearWithAnInclinedTopBranch;
			RelaxationTableType = RelaxationTableType.ByCode;
			RelaxationClass = RelaxationClassType.Class2;
		}
	}
}
