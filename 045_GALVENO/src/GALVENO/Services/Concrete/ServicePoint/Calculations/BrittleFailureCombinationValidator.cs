/*
 * Adds a brittle-failure message to a combination result when the missing input combination is one
 * of the long-term AEdEd kinds. It does this by overriding the AddMessage step of
 * CombinationValidator.
 */
namespace GALVENO.Services.Concrete.ServicePoint.Calculations
{
    using GALVENO.Services.Concrete.ServicePoint.Results;
    using Services.NonConformity.Concrete.Ec2;
    using GALVENO.Services.Setup;

    public class BrittleFailureCombinationValidator : CombinationValidator
    {
        public BrittleFailureCombinationValidator() : base()
        { }

        protected override void AddMessage(ResOneCombiBase data, NotInputCombination testNullCombination,
        ICalculationSetup setup)
        {
            switch (testNullCombination)
            {
                // Both long-term cases, with or without prestressing, add the same message. Any
                // other combination value adds nothing.
                case NotInputCombination.LongTermAEdEd:
                case NotInputCombination.LongTermAEdEdPrestressing:
                    {
                        // Looks up the issue registered under the GUID of the
                        // NotLoadFrequentBrittleFailure type in the setup's non-conformity
                        // catalogue. It then adds the non-conformity that issue yields to the
                        // section's list.
                        data.NonConformityInSection.AddNonConformity(setup.NonConformity.GetNonConformityIssue(typeof(NotLoadFrequentBrittleFailure).GUID).GetNonConformity());
                        break;
                    }
            }
        }
    }
}
