using System;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.AASHTO;
using GALVENO.StructModel.Libraries.Material.American;
using GALVENO.StructModel.Libraries.Material.AUS;
using GALVENO.StructModel.Libraries.Material.Canadian;
using GALVENO.StructModel.Libraries.Material.ECEN;
using GALVENO.StructModel.Libraries.Material.SIA;
using Xunit;

namespace Tests.GALVENOStructModelLibrariesMater
{
	/// <summary>
	/// Material models of 098 per code, against the values their formulas give, worked by hand.
	/// </summary>
	public class MaterialModelTests
	{
		private const double MPa = 1e6;
		private const double Ksi = 6894757.293168361;

		[Fact]
		public void ConcreteEN2023TakesItsClassFromTheCodeList()
		{
			var concrete = new MatConcreteEN2023();
			concrete.SetOrderInCode(4);

			Assert.Equal("C30/37", concrete.Name);
			Assert.Equal(30 * MPa, concrete.Fc, 1.0);
			// fcm = fck + 8 = 38 MPa; Ecm = 9500 * 38^(1/3) = 31 938.77 MPa (quartzite)
			Assert.Equal(38 * MPa, concrete.Fcm, 1.0);
			Assert.Equal(31938.77 * MPa, concrete.Ecm, 0.01 * MPa);
			Assert.Equal(concrete.Ecm, concrete.E, 1.0);
			// fctm = 0.30 * 30^(2/3) = 2.8965 MPa, fctk,0.05 = 0.7 fctm, fctk,0.95 = 1.3 fctm
			Assert.Equal(2.8965 * MPa, concrete.Fctm, 0.0001 * MPa);
			Assert.Equal(2.0275 * MPa, concrete.Fctk_0_05, 0.0001 * MPa);
			Assert.Equal(3.7654 * MPa, concrete.Fctk_0_95, 0.0001 * MPa);
		}

		[Fact]
		public void ConcreteEN2023AboveC50AndWithLimestone()
		{
			var concrete = new MatConcreteEN2023 { Fck = 60 * MPa, AggregateType = ConcAggregateTypeEN2023.Limestone };

			// fctm = 1.10 * 60^(1/3) = 4.3064 MPa; Ecm = 6000 * 68^(1/3) = 24 489.93 MPa
			Assert.Equal(4.3064 * MPa, concrete.Fctm, 0.0001 * MPa);
			Assert.Equal(24489.93 * MPa, concrete.Ecm, 0.01 * MPa);
			Assert.Throws<ArgumentOutOfRangeException>(() => concrete.SetOrderInCode(7));
		}

		[Fact]
		public void ConcreteAASHTOStrengths()
		{
			var concrete = new MatConcreteAASHTO();
			concrete.SetOrderInCode(0);

			// f'c = 27.578 MPa (4 ksi); confined 1.25 f'c = 34.4725 MPa; tensile 0.213 * sqrt(4) = 0.426 ksi
			Assert.Equal(27.578 * MPa, concrete.Fc, 1.0);
			Assert.Equal(34.4725 * MPa, concrete.Fcc, 1.0);
			Assert.Equal(0.426 * Ksi, concrete.Fct, 100.0);
		}

		[Fact]
		public void ReinforcementAASHTOGradesRoundedTo01MPa()
		{
			var bar = new MatReinforcementAASHTO();
			bar.SetOrderInCode(1);

			// Grade 60: 60 ksi = 413.685 MPa and 80 ksi = 551.581 MPa, rounded to 0.1 MPa
			Assert.Equal("Grade 60", bar.Name);
			Assert.Equal(413.7 * MPa, bar.Fy, 1.0);
			Assert.Equal(551.6 * MPa, bar.Fu, 1.0);
			Assert.Equal(0.05, bar.Epssu, 1e-12);
			Assert.Equal(ReinfDiagramTypeDynamic, bar.DiagramType);
			// E = 29 000 ksi = 199 948 MPa (rounded to 0.1 MPa), G = E / (2 (1 + 0.3))
			Assert.Equal(199948 * MPa, bar.E, 1.0);
			Assert.Equal(bar.E / 2.6, bar.G, 1.0);
		}

		[Fact]
		public void ReinforcementACIGrade40UltimateStrengthIs60Ksi()
		{
			var bar = new MatReinforcementACI();
			bar.SetOrderInCode(0);

			// Grade 40: fy = 40 ksi = 275.777 MPa, fu = 60 ksi = 413.69 MPa (as the AASHTO Grade 40)
			Assert.Equal("Grade 40", bar.Name);
			Assert.Equal(275.777 * MPa, bar.Fy, 1.0);
			Assert.Equal(413.69 * MPa, bar.Fu, 1.0);
		}

		[Fact]
		public void ReinforcementCANDefaultModulusIs200GPa()
		{
			var bar = new MatReinforcementCAN();

			// E = 200 000 MPa, G = E / (2 (1 + 0.3)) = 76 923 MPa
			Assert.Equal(200000 * MPa, bar.E, 1.0);
			Assert.Equal(bar.E / 2.6, bar.G, 1.0);
		}

		[Fact]
		public void PrestressSteelCANCloneLeavesTheOriginalsTables()
		{
			var steel = new MatPrestressSteelCAN { Fpy = 1600 * MPa };
			// the by-table table is cached beside the active by-code one
			var byTable = steel.RelaxationTableByTable;

			var clone = (MatPrestressSteelCAN)steel.Clone();

			Assert.Same(steel, ((RelaxationTable)byTable).Material);
			Assert.NotSame(byTable, clone.RelaxationTableByTable);
			Assert.Same(clone, ((RelaxationTable)clone.RelaxationTableByTable).Material);
		}

		[Fact]
		public void PrestressingAUSLowRelaxationTakesTheLowRelaxationConstants()
		{
			var steel = new MatPrestressingAUS { Fpy = 1600 * MPa, RelaxationClass = RelaxationClassTypeAUS.Low };

			var table = (RelaxationTableByCodeAUS)steel.RelaxationTable;

			// low relaxation: rho1000 = 2.5 %; at 0.7 fpy the final loss is
			// 0.66 * 2.5 * e^(9.1 * 0.7) * 500^(0.75 * 0.3) * 1E-5 = 0.039013 of the stress
			Assert.Equal(0.025, table.Rho1000, 1e-12);
			Assert.Equal(0.039013 * 0.7 * 1600 * MPa, table.FinalRelaxation(0.7 * 1600 * MPa), 0.001 * MPa);
		}

		[Fact]
		public void RelaxationTableByTableSIAReadsTheDecreaseAtATimeOfItsTable()
		{
			var table = new RelaxationTableByTableSIA(new PrestressSteelSIA { Fpk = 1860 * MPa });

			// 1000 h at half the strength: (1000 h / 500 000 h)^(0.75 * 0.5) = 0.09725
			Assert.Equal(0.09725, table.RelativeDecreaseOfStress(0.5 * 1860 * MPa, 3.6e6), 1e-5);
		}

		[Fact]
		public void RelaxationTableByTableSIAHoldsTheLastTimeBeyondTheTable()
		{
			var table = new RelaxationTableByTableSIA(new PrestressSteelSIA { Fpk = 1860 * MPa });

			// 100 years is past the last time row (1.8e9 s = 500 000 h), where the decrease is complete
			Assert.Equal(1.0, table.RelativeDecreaseOfStress(0.5 * 1860 * MPa, 100 * 365 * 86400.0), 1e-9);
		}

		/// <summary>An SIA prestressing steel: no code class of it is in the library.</summary>
		private class PrestressSteelSIA : MaterialPrestressSteel, IMatPrestressSteelSIA
		{
			public double Fpk { get; set; }
			public GALVENO.StructModel.Libraries.Material.ReinfDiagramType DiagramType { get; set; }
			public double Epsud { get; set; }
			public double Fpd => Fpk / 1.15;
			public double CalcFpd(double strengthCoefficient) => Fpd * strengthCoefficient;
			public RelaxationClassTypeSIA RelaxationClass { get; set; }
			protected override IRelaxationTable GetRelaxationTable() => null;
			protected override double GetRelaxationComparativeStrength() => Fpk;
			protected override double GetEquivalentDiameter() => Diameter;
			protected override void SetDefaultPropertiesFromCode(int position) { }
		}

		private const GALVENO.StructModel.Libraries.Material.ReinfDiagramType ReinfDiagramTypeDynamic = GALVENO.StructModel.Libraries.Material.ReinfDiagramType.Dynamic;
	}
}
