using GALVENO.Common.Prestress;
using GALVENO.Services.Common;
using GALVENO.Services.NonConformity;
using Xunit;

namespace Tests.GALVENO062
{
	public class ServiceTypesTests
	{
		[Fact]
		public void Total_stress_of_long_term_losses_is_the_sum_of_the_signed_parts()
		{
			var age = new LongTermLossesAge { SigmaE = 1000, Shrinkage = -50, Creep = -80, Relaxation = -20 };
			Assert.Equal(850, age.SigmaTot);
		}

		[Fact]
		public void Reinforcement_type_without_description_is_named_by_its_id()
		{
			var type = new ReinforcementType1D { Id = 7 };
			Assert.Equal("RT7", type.Description);
			Assert.Equal(-1, type.CrossSectionId);

			type.Description = "Top bars";
			Assert.Equal("Top bars", type.Description);
		}

		[Fact]
		public void Missing_design_situation_is_an_error_with_its_text()
		{
			var issue = new NoDesignSituationSelelected();
			Assert.Equal(NonConformitySeverity.Error, issue.Severity);
			Assert.Equal("No design situation selected", issue.Description);
		}
	}
}
