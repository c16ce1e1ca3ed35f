using System;
using GALVENO.Analysis;
using GALVENO.Common;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Services.Concrete.ServicePoint.Results;
using Xunit;

namespace Tests.GALVENO134
{
	public class ValueTypeTests
	{
		[Fact]
		public void Combination_variants_collapse_onto_their_base_combination()
		{
			Assert.Equal(CombinationType.Characteristic, CombinationHelper.GetCombinationTypeAdvancedMethod(CombinationType.CharacteristicInf));
			Assert.Equal(CombinationType.QuasiPermanent, CombinationHelper.GetCombinationTypeAdvancedMethod(CombinationType.QuasiPermanentSup));
			Assert.Equal(CombinationType.Frequent, CombinationHelper.GetCombinationTypeAdvancedMethod(CombinationType.FrequentInf));
			Assert.Equal(CombinationType.ULS, CombinationHelper.GetCombinationTypeAdvancedMethod(CombinationType.ULS));
			Assert.Throws<NotImplementedException>(() => CombinationHelper.GetCombinationTypeAdvancedMethod(CombinationType.Strain));

			// The flags of the combinations a check had no input for.
			var missing = NotInputCombination.Frequent | NotInputCombination.ULS;
			Assert.True(CombinationValidatorHelper.IsFrequentNull(missing));
			Assert.False(CombinationValidatorHelper.IsQuasiPermanentNull(missing));
			Assert.False(CombinationValidatorHelper.IsFrequentNull(NotInputCombination.None));
			Assert.True(CssCompModelAttributeHelper.IsSubset(CssCompModelAttribute.Tendon, CssCompModelAttribute.Bar));
			Assert.False(CssCompModelAttributeHelper.IsSubset(CssCompModelAttribute.Concrete, CssCompModelAttribute.Bar));
			Assert.Equal(20000, CssCompModelAttributeHelper.BaseComponenetIdAccrodingToCssCompModelAttribute(
				CssCompModelAttributeHelper.AtributeAccordingToId(20500)));
		}

		[Fact]
		public void Internal_forces_and_planes_of_deformation_compute()
		{
			var force = new InternalForce(-100, 0, 0, 0, 30, 40);
			Assert.Equal(0.4, force.EccY, 9);
			Assert.Equal(0.3, force.EccZ, 9);
			Assert.Equal(0.5, force.Ecc, 9);
			Assert.Equal(50, force.M, 9);

			InternalForce sum = (force + new InternalForce(100, 1, 2, 3, 4, 5)) * 2;
			Assert.True(sum.Compare(new InternalForce(0, 2, 4, 6, 68, 90), 1e-9));
			Assert.Equal(0, sum.EccY);
			// Halfway between positions 0 and 2.
			InternalForce mid = InternalForce.Interpolate(0, 2, 1, new InternalForce(10, 0, 0, 0, 0, 0), new InternalForce(20, 0, 0, 0, 0, 0));
			Assert.Equal(15, mid.N, 9);
			Assert.Equal(force, new InternalForce(force));

			var plane = new PlaneDeformation(0.001, 0.002, -0.004);
			Assert.Equal(0.001 + 0.5 * 0.002 - 0.25 * 0.004, plane.GetEps(0.5, 0.25), 12);
			Assert.Equal(Math.Sqrt(0.002 * 0.002 + 0.004 * 0.004), plane.Gradient, 12);
			Assert.Equal(0.001, plane.GetStrain(plane.GetStrainAxisNormal(0.001)), 12);
			PlaneDeformation twice = plane + plane;
			twice.Subtract(plane);
			Assert.True(twice.IsEqual(plane));
			Assert.True((plane * 0).IsZero);
		}
	}
}
