/*
 * A serializable single-combination result with no calculation type and the ultimate combination,
 * whose ProjectId holds the calculator id.
 */
using System;
using GALVENO.Analysis;
using GALVENO.Results.Checks;

namespace GALVENO.Services.Concrete.ServicePoint.Results
{
	[Serializable]
	public class ValidatorMessages: ResOneCombiBase
	{
		public ValidatorMessages(Guid calculatorId)
			: base(CalculationType.None, CombinationType.Ultimate, 28 * 24 * 60 * 60, null, null, null)
		{
			ProjectId = calculatorId;
		}			
	}
}
