using System;
using GALVENO.Analysis;
using GALVENO.Common;
using GALVENO.Services.Concrete;
using GALVENO.Services.Concrete.ServicePoint.Calculations;
using GALVENO.Services.Concrete.ServicePoint.Results;
using Xunit;

namespace Tests.GALVENO045
{
	/// <summary>
	/// The combinations a check was given no section forces for, as the validators report them.
	/// </summary>
	public class CombinationValidatorTests
	{
		private static ResOneCombiBase Result(CombinationType type)
		{
			return new ResOneCombiBase(CalculationType.None, type);
		}

		[Fact]
		public void MissingForcesSetTheFlagOfTheirCombinationGroup()
		{
			var validator = new LinearStressValidator(null, null, null, null);

			var list = new CombinationListTest();
			list.Add(null, Result(CombinationType.ULS));
			list.Add(null, Result(CombinationType.FrequentGroup));
			list.Add(new InternalForce(-1e5, 2e4, 0), Result(CombinationType.PermanentGroup));
			Assert.Equal(NotInputCombination.ULS | NotInputCombination.FrequentGroup, validator.AddMessagesToResults(list, null));
			Assert.Equal(StateOfCrackCrossSection.Undefined, list.CombinationsTest[2].StateOfCrackCrossSection);

			// none has forces: Auto on top of the groups
			var none = new CombinationListTest();
			none.Add(null, Result(CombinationType.CharacteristicGroup));
			none.Add(null, Result(CombinationType.PermanentGroup));
			Assert.Equal(NotInputCombination.CharacteristicGroup | NotInputCombination.PermanentGroup | NotInputCombination.Auto,
				validator.AddMessagesToResults(none, null));

			// a single combination outside ULS and the three groups stops the check
			var single = new CombinationListTest();
			single.Add(null, Result(CombinationType.Characteristic));
			Assert.Throws<NotImplementedException>(() => validator.AddMessagesToResults(single, null));
		}
	}
}
