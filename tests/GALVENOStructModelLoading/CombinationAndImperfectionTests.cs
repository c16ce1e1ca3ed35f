using System.Collections.Generic;
using System.Linq;
using GALVENO.StructModel;
using GALVENO.StructModel.Loading;
using Xunit;

namespace Tests.GALVENOStructModelLoading
{
	public class CombinationAndImperfectionTests
	{
		private static readonly ILoadCase[] Lcs = { new LoadCase { Id = 1 }, new LoadCase { Id = 2 }, new LoadCase { Id = 3 } };

		private static CombiDescription Combi(params float[] coeffs)
		{
			var cd = new CombiDescription(coeffs.Length) { CombiType = TypeOfCombi_EC.ULS };
			for (int i = 0; i < coeffs.Length; i++)
			{
				cd.CombiRule.Add(new CombiCoefficient(coeffs[i], i, Lcs[i]));
			}
			return cd;
		}

		[Fact]
		public void DescriptionsWithTheSameNonZeroRuleAreEqual()
		{
			var comparer = new CombiDescriptionComparer();
			var a = Combi(1.35f, 0f, 1.5f);
			var b = Combi(1.35f, 0f, 1.5f);
			b.Name = "other name";
			Assert.True(comparer.Equals(a, b));
			Assert.Equal(comparer.GetHashCode(a), comparer.GetHashCode(b));
			Assert.Equal(new[] { 0, 2 }, a.NonZeroCombiRules.Select(c => c.LcIndex));

			Assert.False(comparer.Equals(a, Combi(1.35f, 0f, 1.05f)));
			var sls = Combi(1.35f, 0f, 1.5f);
			sls.CombiType = TypeOfCombi_EC.SLS_Characteristic;
			Assert.False(comparer.Equals(a, sls));
		}

		[Fact]
		public void CodeStorageKeysCombinationsByTheirContent()
		{
#pragma warning disable CS0612
			var storage = new DangerousCombiCodeStorage();
#pragma warning restore CS0612
			var a = storage.AddCombiWithDescription(null, new DangerousItemClass(DangerousItem.N), Combi(1.35f, 1.5f, 0f), null);
			var again = storage.AddCombiWithDescription(null, new DangerousItemClass(DangerousItem.Vz), Combi(1.35f, 1.5f, 0f), null);
			var b = storage.AddCombi(Combi(1.0f, 1.5f, 0f));

			Assert.Same(a, again);
			Assert.Equal(new[] { DangerousItem.N, DangerousItem.Vz }, a.DangerousItemList.ToArray());
			Assert.Equal(new[] { 1, 2 }, new[] { a.Id, b.Id });
			Assert.Same(b, storage.GetCombi(1));
			Assert.Equal(2, storage.NumDangerCombi());

			storage.Clear();
			Assert.Equal(1, storage.AddCombi(Combi(0f, 0f, 1f)).Id);
		}

		[Fact]
		public void CodeStorageListsTheCombinationsOfAnItemForItsInput()
		{
#pragma warning disable CS0612
			var storage = new DangerousCombiCodeStorage();
#pragma warning restore CS0612
			var member = new LoadCase { Id = 10 };
			var input = new CombiInputEC { Id = 4 };
			var a = Combi(1.35f, 1.5f, 0f);
			a.CombinationInput = input;
			storage.AddCombiWithDescription(member, new DangerousItemClass(DangerousItem.N), a, input);
			var b = storage.AddCombi("b", null, member, 0, new[] { 1.0f, 0f, 1.5f }, new Dictionary<int, int> { { 0, 0 }, { 1, 1 }, { 2, 2 } }, Lcs,
				TypeOfCombi_EC.ULS, CombiDescriptionType.BasicLC, input);

			Assert.Equal(new[] { a, b }, storage.GetCombiList(member, input));
			Assert.Empty(storage.GetCombiList(member, new CombiInputEC { Id = 5 }));
			Assert.Empty(storage.GetCombiList(Lcs[0], input));
		}

		[Fact]
		public void ImperfectionScalesItsShapeValuesAndStampsItself()
		{
			var imperfection = new Imperfection
			{
				Amplitude = 0.02,
				Method = ImperfectionTools.DefaultGlobalMethod(false),
				Values = new List<IImperfectionValue> { new ImperfectionValue { Weight = 1 }, new ImperfectionValue { Weight = -0.5 } },
			};

			Assert.False(imperfection.WeightsTheShapes());
			Assert.True(imperfection.WeightsTheShapes(true));
			imperfection.ApplyAmplitude();
			Assert.Equal(new[] { 0.02, -0.01 }, imperfection.Values.Select(v => v.Value));
			Assert.Equal("None 5 GlobalIncl 0.02 0 0 0 0.02;-0.01", imperfection.Stamp(5));

			// Without an amplitude and weights, the weights come from the largest value.
			var measured = new Imperfection { Values = new List<IImperfectionValue> { new ImperfectionValue { Value = -4 }, new ImperfectionValue { Value = 2 } } };
			Assert.Equal(4, measured.EffectiveAmplitude());
			Assert.Equal(0.5, measured.WeightOf(1));
		}
	}
}
