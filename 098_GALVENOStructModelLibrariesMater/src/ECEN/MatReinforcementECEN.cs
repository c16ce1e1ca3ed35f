using System;
using GALVENO.Common.UnitConverters;
using GALVENO.DataModel;
using GALVENO.Mathematics;

namespace GALVENO.StructModel.Libraries.Material.ECEN
{
	/// <summary>
	/// Reinforcement by EN 1992-1-1: characteristic yield strength, ductility class (Annex C) with
	/// its k = ftk / fyk and strain at maximum force, product form and fabrication.
	/// </summary>
	public class MatReinforcementECEN : MaterialReinforcement, IMatReinforcementECEN
	{
		private double fyk;
		private double coeffFtkByFyk;
		private double epsuk;
		private ReinfClass reinfClass = ReinfClass.B;
		private ReinfType type = ReinfType.Bars;
		private ReinfFabrication fabrication = ReinfFabrication.HotRolled;
		private ReinfDiagramType diagramType = ReinfDiagramType.BilinearWithAnInclinedTopBranch;

		public MatReinforcementECEN()
		{
			E = 2.0E11;
			Poisson = 0.3;
			G = E / (2 * (1 + Poisson));
			UnitMass = 7850;
			ThermalExpansion = 1.0E-5;
			SpecificHeat = 600;
			ThermalConductivity = 45;
			SetDefaultPropertiesFromCode(4);
		}

		public MatReinforcementECEN(MatReinforcementECEN another)
		{
			MaterialHelperEc2.CopyReinforcementPropertyMaterial(another, this);
			Name = another.Name;
		}

		/// <summary>
		/// Characteristic yield strength.
		/// </summary>
		[Unit(UnitConverterType.Stress)]
		[LimitingValues(ValueLimiting.Minimum, 1.0E-06D)]
		public double Fyk
		{
			get { return fyk; }
			set { fyk = value; }
		}

		/// <summary>
		/// k = ftk / fyk.
		/// </summary>
		public double CoeffFtkByFyk
		{
			get { return coeffFtkByFyk; }
			set { coeffFtkByFyk = value; }
		}

		/// <summary>
		/// Characteristic strain at maximum force.
		/// </summary>
		[Unit(UnitConverterType.Strain)]
		public double Epsuk
		{
			get { return epsuk; }
			set { epsuk = value; }
		}

		/// <summary>
		/// Characteristic tensile strength, k fyk.
		/// </summary>
		[Unit(UnitConverterType.Stress)]
		public double Ftk
		{
			get { return coeffFtkByFyk * fyk; }
			set { coeffFtkByFyk = value / fyk; }
		}

		/// <summary>
		/// Design yield strength fyd = fyk / gammaS (EN 1992-1-1, 3.2.7).
		/// </summary>
		public double CalcFyd(double gammaS)
		{
			return fyk / gammaS;
		}

		/// <summary>
		/// Design tensile strength at the top of the inclined branch, k fyd (EN 1992-1-1, Figure 3.8).
		/// </summary>
		public double CalcFtk(double fyd, double coeffFtkByFyk)
		{
			return coeffFtkByFyk * fyd;
		}

		public ReinfClass Class
		{
			get { return reinfClass; }
			set { reinfClass = value; }
		}

		public ReinfType Type
		{
			get { return type; }
			set { type = value; }
		}

		public ReinfFabrication Fabrication
		{
			get { return fabrication; }
			set { fabrication = value; }
		}

		public ReinfDiagramType DiagramType
		{
			get { return diagramType; }
			set { diagramType = value; }
		}

		[Obsolete]
		public ConcFireDiagramType FireDiagramType { get; set; }

		public override object Clone()
		{
			return new MatReinforcementECEN(this);
		}

		/// <summary>
		/// The bars of EN 1992-1-1 Annex C, Table C.1: B400 and B500 in the ductility classes A
		/// (k 1.05, εuk 2.5 %), B (k 1.08, εuk 5 %) and C (k 1.15, εuk 7.5 %); class A is
		/// cold worked, B and C hot rolled.
		/// </summary>
		protected override void SetDefaultPropertiesFromCode(int position)
		{
			switch (position)
			{
				case 0:
					SetGrade("B400A", 400, ReinfClass.A);
					break;
				case 1:
					SetGrade("B400B", 400, ReinfClass.B);
					break;
				case 2:
					SetGrade("B400C", 400, ReinfClass.C);
					break;
				case 3:
					SetGrade("B500A", 500, ReinfClass.A);
					break;
				case 4:
					SetGrade("B500B", 500, ReinfClass.B);
					break;
				case 5:
					SetGrade("B500C", 500, ReinfClass.C);
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(position), position, @"position is out of range");
			}
		}

		private void SetGrade(string name, double fykMPa, ReinfClass ductilityClass)
		{
			Name = name;
			Fyk = Conversions.MPaToSystem(fykMPa);
			Class = ductilityClass;
			switch (ductilityClass)
			{
				case ReinfClass.A:
					CoeffFtkByFyk = 1.05;
					Epsuk = 0.025;
					Fabrication = ReinfFabrication.Cold;
					break;
				case ReinfClass.B:
					CoeffFtkByFyk = 1.08;
					Epsuk = 0.05;
					Fabrication = ReinfFabrication.HotRolled;
					break;
				default:
					CoeffFtkByFyk = 1.15;
					Epsuk = 0.075;
					Fabrication = ReinfFabrication.HotRolled;
					break;
			}
		}
	}
}
