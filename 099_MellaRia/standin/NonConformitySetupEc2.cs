// Stands in for the catalogue of the Eurocode 2 non-conformity issues of the concrete check engine
// (GALVENO.Services.NonConformity.NationalSetup.Ec2), which no part holds: the engine's stand-in
// (PrideZa.RcsController.IdeaRcsController) raises no issue, so the catalogue holds none.
using System;
using System.Collections.Generic;

namespace GALVENO.Services.NonConformity.NationalSetup.Ec2
{
	public class NonConformitySetupEc2
	{
		/// <summary>The issues, by their Guid.</summary>
		public Dictionary<Guid, INonConformityIssue> GetNonConformityIssues()
		{
			return new Dictionary<Guid, INonConformityIssue>();
		}
	}
}
