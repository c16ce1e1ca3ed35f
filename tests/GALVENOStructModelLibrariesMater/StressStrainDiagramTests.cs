using System;
using GALVENO.Geometry2D;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.AASHTO;
using GALVENO.StructModel.Libraries.Material.American;
using GALVENO.StructModel.Libraries.Material.Canada;
using GALVENO.StructModel.Libraries.Material.ECEN;
using Xunit;

namespace Tests.GALVENOStructModelLibrariesMater
{
	/// <summary>
	/// Stress-strain diagrams of 098 at elevated temperature per code family, against the points
	/// the code's formulas give (EN 1992-1-2 3.2.2, EN 1993-1-2 Table 3.1), worked by hand.
	/// </summary>
	public class StressStrainDiagramTests
	{
		private const double MPa = 1e6;

		private static double Kelvin(double centigrade) => centigrade + 273.15;

		[Fact]
		public void ConcreteEN2023At500C()
		{
			var concrete = new MatConcreteEN2023 { AggregateType = ConcAggregateTypeEN2023.Limestone };
			concrete.SetOrderInCode(4);

			// calcareous at 500 °C: fc,θ/fck 0.74, εc1 0.015, εcu1 0.0325; fc = 0.74 * 30 = 22.2 MPa
			ITemperatureCurve2D curve = MatFireDegradECEN.GetConcreteMaterialFireDegradEN2023(Kelvin(500), concrete, null, 1.0, 1.0, 1.0);

			Assert.Equal(18, curve.Count);
			Assert.Equal(-0.0325 - 0.00001, curve[0].X, 9);
			Assert.Equal(0, curve[0].Y);
			// falling branch: 22.2 (1 - (0.029 - 0.015) / 0.0175) = 4.44 MPa
			Assert.Equal(-0.029, curve[2].X, 9);
			Assert.Equal(-4.44 * MPa, curve[2].Y, 1.0);
			Assert.Equal(-0.015, curve[6].X, 9);
			Assert.Equal(-22.2 * MPa, curve[6].Y, 1.0);
			// rising branch: 3 ε fc / (εc1 (2 + (ε/εc1)^3)) at ε = 0.0075: 15.6706 MPa
			Assert.Equal(-0.0075, curve[11].X, 9);
			Assert.Equal(-15.6706 * MPa, curve[11].Y, 100.0);
			Assert.Equal(0, curve[16].Y);
			Assert.Equal(0.06, curve[17].X);
		}

		[Fact]
		public void SteelEN1993At1200CHasNoNaN()
		{
			var steel = new MatSteelECEN();
			steel.SetOrderInCode(2);

			// at 1200 °C kp, ky and kE are all 0: no strength left, and no point may be NaN
			ITemperatureCurve2D curve = MatFireDegradation.GetMaterialFireDegradation(Kelvin(1200), steel, null);

			Assert.Equal(7, curve.Count);
			for (int i = 0; i < curve.Count; i++)
			{
				Assert.False(double.IsNaN(curve[i].X));
				Assert.Equal(0, curve[i].Y);
			}
		}

		[Fact]
		public void SteelEN1993At600C()
		{
			var steel = new MatSteelECEN();
			steel.SetOrderInCode(2);

			// S 355 at 600 °C: kp 0.18, ky 0.47, kE 0.31 -> fp 63.9 MPa, fy 166.85 MPa, Ea 65.1 GPa
			ITemperatureCurve2D curve = MatFireDegradation.GetMaterialFireDegradation(Kelvin(600), steel, null);

			Assert.Equal(7, curve.Count);
			Assert.Equal(Kelvin(20), curve.Temperature, 9);
			Assert.Equal(63.9 * MPa / 65.1e9, curve[1].X, 12);
			Assert.Equal(63.9 * MPa, curve[1].Y, 1.0);
			// elliptic branch, EN 1993-1-2 Table 3.1: 98.957 MPa at 0.0025, 150.087 MPa at 0.01
			Assert.Equal(98.957 * MPa, curve[2].Y, 1000.0);
			Assert.Equal(150.087 * MPa, curve[4].Y, 1000.0);
			Assert.Equal(166.85 * MPa, curve[5].Y, 1.0);
			// past 0.02 the stiffness is Ea / 1000: 166.85 + 65.1 * 0.13 = 175.313 MPa at 0.15
			Assert.Equal(175.313 * MPa, curve[6].Y, 1.0);
		}

		[Fact]
		public void ReinforcementEN1992At400CIsSymmetric()
		{
			var bar = new MatReinforcementECEN();
			bar.SetOrderInCode(4);
			Assert.Equal("B500B", bar.Name);

			// hot rolled at 400 °C: fsy 1.00, fsp 0.42, Es 0.70 -> εp = 210 MPa / 140 GPa = 0.0015;
			// class B: plateau to 0.15, zero at 0.2
			ITemperatureCurve2D curve = MatFireDegradation.GetMaterialFireDegradation(Kelvin(400), bar, null);

			Assert.Equal(29, curve.Count);
			Assert.Equal(-0.2 - 0.00001, curve[0].X, 9);
			Assert.Equal(0, curve[1].Y);
			Assert.Equal(-500 * MPa, curve[2].Y, 1.0);
			Assert.Equal(0, curve[14].X);
			// ε = 0.0015 + 5 (0.02 - 0.0015) / 10 = 0.01075 on the ellipse: 456.302 MPa
			Assert.Equal(0.01075, curve[20].X, 12);
			Assert.Equal(456.302 * MPa, curve[20].Y, 1000.0);
			Assert.Equal(-curve[8].Y, curve[20].Y, 1e-3);
			Assert.Equal(500 * MPa, curve[25].Y, 1.0);
			Assert.Equal(0.2, curve[27].X, 12);
			Assert.Equal(0, curve[27].Y);
		}

		[Fact]
		public void SteelAISCAt540C()
		{
			var steel = new MatSteelAASHTO();

			// A36 (fy 248.21 MPa, E 200 GPa) at 540 °C: kp 0.29, ky 0.66; the elastic slope is taken
			// with the factor passed third, ku = 0.66: fp 71.981 MPa, fy 163.819 MPa, 129.240 MPa at 0.005
			ITemperatureCurve2D curve = MatFireDegradAISC.GetSteelMaterialFireDegradAISC(Kelvin(540), steel, 1);

			Assert.Equal(0.29 * 248.21 * MPa / (0.66 * 2e11), curve[1].X, 12);
			Assert.Equal(71.981 * MPa, curve[1].Y, 1000.0);
			Assert.Equal(129.240 * MPa, curve[3].Y, 1000.0);
			Assert.Equal(163.819 * MPa, curve[5].Y, 1000.0);
		}

		[Fact]
		public void SteelCSAAt700C()
		{
			var steel = new MatSteelAASHTO();

			// 700 °C: kp 0.075, ky 0.23, kE 0.13: fp 18.616 MPa, fy 57.088 MPa, 41.637 MPa at 0.005,
			// 57.088 + 26 GPa / 1000 * 0.13 = 60.468 MPa at 0.15
			ITemperatureCurve2D curve = MatFireDegradCAN.GetMaterialFireDegradCSA(Kelvin(700), steel, 1);

			Assert.Equal(18.616 * MPa, curve[1].Y, 1000.0);
			Assert.Equal(41.637 * MPa, curve[3].Y, 1000.0);
			Assert.Equal(57.088 * MPa, curve[5].Y, 1000.0);
			Assert.Equal(60.468 * MPa, curve[6].Y, 1000.0);
		}

		[Fact]
		public void MaterialWithoutFireDiagramIsRefused()
		{
			Assert.Throws<NotImplementedException>(() => MatFireDegradation.GetMaterialFireDegradation(Kelvin(500), new MatSteelAASHTO(), null));
		}
	}
}
