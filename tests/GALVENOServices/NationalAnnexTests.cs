using System;
using GALVENO.Analysis;
using GALVENO.Services.Concrete.SetupEc2.Nad.Calculators;
using GALVENO.Services.Setup;
using GALVENO.Services.Setup.Concrete.Ec2;
using Xunit;

namespace Tests.GALVENOServices
{
	public class NationalAnnexTests
	{
		[Fact]
		public void British_annex_sets_no_value_and_refuses_changes()
		{
			NadStrategyConcrete nad = new NadConcEnglish();

			Assert.Equal(NationalAnnexCode.British, nad.AnnexCode);
			Assert.False(nad.GetNA_GammaC(out double g1, out double g2));
			Assert.Equal(0.0, g1);
			Assert.Equal(0.0, g2);
			Assert.True(double.IsNaN(nad.GetNA_ThetaMin()));
			Assert.True(double.IsNaN(nad.GetNA_AlphaCT(true)));
			Assert.False(nad.SetNA_GammaC(1.5, 1.2));
			Assert.False(nad.GetNA_GammaC(out g1, out _));
			Assert.Equal(0.0, g1);
			// The stress ranges come filled in (275, 175, 75 N/mm2 in N/m2) although the annex sets none.
			Assert.False(nad.GetNA_7_3_1_DeltaSigma_Ec2_1_1(out double ds1, out double ds2, out double ds3));
			Assert.Equal(new[] { 275e6, 175e6, 75e6 }, new[] { ds1, ds2, ds3 });
			Assert.False(nad.GetNA_5_5_Coeffs(out double k1, out string k1s, out _, out _, out _, out _, out _, out _, out _, out double k6));
			Assert.True(double.IsNaN(k1) && double.IsNaN(k6));
			Assert.Equal(string.Empty, k1s);
		}

		[Fact]
		public void Gamma_c_by_design_situation_differs_between_annexes()
		{
			// slot 2 of the EN 1992 setup: gamma_c 1.5 (persistent and transient), 1.2 (accidental)
			var gammaC = new SetupValueEc<Setup2Values<double, double>>(2, new Setup2Values<double, double>(1.5, 1.2));
			SetupCalcBaseEc2 english = new SetupCalcEnglishNad(), french = new SetupCalcFrenchNad(), polish = new SetupCalcPolishNad();

			Assert.Equal(1.5, english.NA_2_4_2_4_1_gammac(gammaC, CombinationType.Fundamental));
			Assert.Equal(1.5, french.NA_2_4_2_4_1_gammac(gammaC, CombinationType.FireResistance));
			Assert.Equal(1.2, english.NA_2_4_2_4_1_gammac_BLR(gammaC, CombinationType.Accidental));
			// The Polish annex takes value1 for the persistent situation only.
			Assert.Equal(1.5, polish.NA_2_4_2_4_1_gammac(gammaC, CombinationType.Persistent));
			Assert.Equal(1.2, polish.NA_2_4_2_4_1_gammac(gammaC, CombinationType.Fundamental));
			Assert.Equal(1.2, polish.NA_2_4_2_4_1_gammac_BLR(gammaC, CombinationType.FireResistance));
		}

		[Fact]
		public void Switched_values_and_values_of_another_type()
		{
			var on = new SetupValueEc<Setup2Values<bool, double>>(1, new Setup2Values<bool, double>(true, 0.012));
			var off = new SetupValueEc<Setup2Values<bool, double>>(1, new Setup2Values<bool, double>(false, 0.012));
			var theta = new SetupValueEc<double>(26, 0.38048177693476387);
			SetupCalcBaseEc2 english = new SetupCalcEnglishNad(), polish = new SetupCalcPolishNad();

			Assert.Equal(0.012, english.NA_9_5_2_1_MinLongReinfDiamColumn(on, 0.3));
			Assert.Null(polish.NA_9_5_2_1_MinLongReinfDiamColumn(off, 0.3));
			Assert.Equal(0.38048177693476387, polish.NA_6_2_3_2_ThetaMin(theta, 1e5, 30e6, 20e6, 0, 0.3, 0.4));
			// A slot holding another type than the calculator reads is an error, not a value.
			Assert.Throws<InvalidCastException>(() => english.NA_J_3_2_K1(on));
			Assert.Throws<InvalidCastException>(() => polish.NA_2_4_2_4_1_gammac(theta, CombinationType.Persistent));
		}
	}
}
