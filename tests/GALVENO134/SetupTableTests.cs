using System.Xml.Linq;
using GALVENO.Analysis;
using GALVENO.Services;
using GALVENO.Services.Concrete.Ec2;
using GALVENO.Services.Setup;
using GALVENO.Services.Setup.Concrete.Ec2;
using Moq;
using Xunit;

namespace Tests.GALVENO134
{
	public class SetupTableTests
	{
		[Fact]
		public void Crack_width_tables_give_the_limits_of_their_code()
		{
			var en = new SetupTable_W_max_1992_1_1();
			// The smallest row of the combination governs (X0/XC1 0.4 mm, the others 0.3 mm), times kx.
			Assert.Equal(0.0003, en.LimCrack(CombinationType.QuasiPermanent, 1).Value, 9);
			Assert.Equal(0.0003, en.LimCrack(CombinationType.Frequent, 1.5).Value, 9);
			Assert.Equal(0.025, en.LimDecompression(CombinationType.Frequent).Value, 9);
			Assert.Null(en.LimSigma(CombinationType.Frequent, 1));
			Assert.Null(en.LimCrack(CombinationType.Characteristic, 1));

			var bridges = new SetupTable_W_max_1992_2();
			Assert.Equal(0.1, bridges.LimDecompression(CombinationType.QuasiPermanent).Value, 9);

			Assert.Equal(0.1, new SetupTable_W_max_1992_1_1_OENORM().LimDecompression(CombinationType.Frequent).Value, 9);
			Assert.Equal(0.0003, new SetupTable_W_max_1992_1_1_DIN().LimCrack(CombinationType.QuasiPermanent, 1).Value, 9);

			// The older five-value form: three limits for reinforced members, two for bonded tendons.
			var old = new SetupTable_W_max_1992_1_1(new Setup5Values<double, double, double, double, double>(0.0005, 0.00045, 0.0006, 0.0001, 0.00015), 0.05);
			Assert.Equal(0.00045, old.LimCrack(CombinationType.QuasiPermanent, 1).Value, 9);
			Assert.Equal(0.0001, old.LimCrack(CombinationType.Frequent, 1).Value, 9);
			Assert.Equal(0.05, old.LimDecompression(CombinationType.Frequent).Value, 9);
			Assert.Equal(0.05, new SetupTable_W_max_1992_1_1_DIN(new Setup5Values<double, double, double, double, double>(0.0005, 0.00045, 0.0006, 0.0001, 0.00015), 0.05).LimDecompression(CombinationType.Frequent).Value, 9);

			Assert.Null(new SetupTable_W_max().LimCrack(CombinationType.QuasiPermanent, 1));
		}

		[Fact]
		public void Stage_list_is_split_into_Inf_and_Sup_when_the_setup_asks_for_it()
		{
			var table = new SetupTable_W_max_1992_1_1();
			var split = table.CalculationListStage(Mock.Of<IConcSetupECEN>(s => s.IsNecessaryToSplitTheCombinationToSupAndInf));
			Assert.Contains(split, x => x.CombinationType == CombinationType.FrequentInf);
			Assert.DoesNotContain(split, x => x.CombinationType == CombinationType.Frequent);
			Assert.Same(table.CalculationList, table.CalculationListStage(Mock.Of<IConcSetupECEN>()));
		}

		[Fact]
		public void Code_tables_read_back_what_they_write_and_interpolate()
		{
			var din = new SetupTableDIN_7_103DE { ValueC35_45 = 5.25e6 };
			XElement element = din.WriteXElement();
			var read = new SetupTableDIN_7_103DE();
			read.ReadXElement(element);
			Assert.Equal(5.25e6, read.ValueC35_45);
			Assert.Equal(din, read);
			Assert.NotEqual(new SetupTableDIN_7_103DE(), read);

			var table74 = new SetupTable74N();
			Assert.Equal(1.3, table74.K(TypeStructuralSystem.EndSpan));
			// Between the reinforcement ratios 0.5 % and 1.5 % lambda is linear.
			Assert.Equal(17, table74.Lambda(TypeStructuralSystem.SimplySupported, 0.010), 9);

			var fatigue = SetupTableFat63N.Default();
			var fatigueRead = new SetupTableFat63N { Values = new double[3, 4] };
			fatigueRead.ReadXElement(fatigue.WriteXElement());
			Assert.Equal(162.5e6, fatigueRead.DeltaSigmaRsk(0));
			Assert.Equal(fatigue, fatigueRead);
		}

		[Fact]
		public void Setup_values_coerce_to_defined_enum_members_only()
		{
			Assert.True(SetupValueCoercion.TryCoerce("\"FrequentSup\"", typeof(CombinationType), out object byName));
			Assert.Equal(CombinationType.FrequentSup, byName);
			Assert.True(SetupValueCoercion.TryCoerce(" 5 ", typeof(CombinationType), out object byNumber));
			Assert.Equal((CombinationType)5, byNumber);

			Assert.False(SetupValueCoercion.TryCoerce("99", typeof(CombinationType), out object undefined));
			Assert.Null(undefined);
			Assert.False(SetupValueCoercion.TryCoerce("NoSuchMember", typeof(CombinationType), out _));
			Assert.False(SetupValueCoercion.TryCoerce("  ", typeof(CombinationType), out _));
			Assert.False(SetupValueCoercion.TryCoerce("1.5", typeof(double), out _));

			Assert.True(ParsingHelper.TryParse("2.5E-05", out double d));
			Assert.Equal(2.5e-5, d);
		}
	}
}
