/*
 * MNKappaCalculatorGFRP builds the M‑N‑kappa diagram check result for a GFRP section and
 * MNKappaCombinationValidator attaches non-conformities when load combinations are absent.
 * Calculate delegates to CalculateAccMethod and then stores the result on the input parameter
 * before returning it. CalculateAccMethod fills one result object with the short-term SLS,
 * long-term SLS and ULS diagrams using base-class methods, then finalises it through
 * UpdateResults. The validator's AddMessage reacts to just three of the NotInputCombination cases;
 * every other case leaves the section result unchanged.
 */
using GALVENO.Results.Checks;
using GALVENO.Results.Elements.Concrete;
using GALVENO.Services.Concrete.GFRP;
using GALVENO.Services.Concrete.ServicePoint.Results;
using GALVENO.Services.Concrete.ServicePoint.Results.GFRP;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Services.NonConformity;
using GALVENO.Services.Setup.Concrete.GFRP;


namespace GALVENO.Services.Concrete.ServicePoint.Calculations.GFRP
{
	/// <summary>
	///  Calculates MKappa diagrams for serviceability and ultimate limit states
	/// </summary>
	public class MNKappaCalculatorGFRP : MNKappaCalculatorBaseGFRP, ICheck
	{

		#region constructors

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="setup"></param>
		/// <param name="projectDataConcrete"></param>
		/// <param name="projectData"></param>
		/// <param name="modelFactory"></param>
		public MNKappaCalculatorGFRP(IConcSetupGFRP setup,
									IProjectDataConcreteGFRP projectDataConcrete, 
									ProjectData.IProjectData projectData,
									IReinforcedSectModelFactory modelFactory)
			: base(setup, projectDataConcrete, projectData, modelFactory)
		{ }

		#endregion

		#region methods

		/// <summary>
		/// Perform calculations
		/// </summary>
		/// <param name="calcInputParam"></param>
		/// <returns></returns>
		public IResultCheckBase Calculate(ICalculationInputParam calcInputParam)
		{
			var result = CalculateAccMethod(calcInputParam);
			// The result is stored on the input before it is returned, so code reading
			// calcInputParam afterwards sees this same object.
			calcInputParam.SetResult(result);
			return result;
		}


		/// <summary>
		/// Calculate
		/// </summary>
		/// <param name="calcInputParam"></param>
		/// <returns></returns>
		public IResultCheckBase CalculateAccMethod(ICalculationInputParam calcInputParam)
		{
			// The result is tagged with the GUID of the MNKappaCalculatorGFRP type, so it stays
			// linked to this calculator whichever subclass runs it.
			var result = new ResMNKappaDiagramGFRP(typeof(MNKappaCalculatorGFRP).GUID);
			// The three diagram calculations all write into the same result object and run in this
			// fixed order: SLS short-term, SLS long-term, then ULS.
			CalculateSLSMNKappaDiagramShort(calcInputParam, result);
			CalculateSLSMNKappaDiagramLong(calcInputParam, result);
			CalculateULSMNKappaDiagram(calcInputParam, result);
			// Callers receive the object that UpdateResults returns, not necessarily the local
			// result. The EmptyResult case is passed because this path has no missing-combination
			// case of its own.
			return result.UpdateResults(MySetup, NotInputCombination.EmptyResult);
		}

		#endregion
	}

	/// <summary>
	/// Validator of the combinations used for MN-Kappa diagrams
	/// </summary>
	public class MNKappaCombinationValidator : CombinationValidator
    {
		public MNKappaCombinationValidator() : base() { }

        /// <summary>
        /// Each non-conformity is looked up by the GUID of its issue type in the setup and added to
        /// the section result of the given combination data.
        /// </summary>
        protected override void AddMessage(ResOneCombiBase data, NotInputCombination testNullCombination, Setup.ICalculationSetup setup)
        {

            switch (testNullCombination)
            {
                // Every case that only breaks adds no message. Enum values not listed here fall
                // through the switch and add nothing as well.
                case NotInputCombination.EmptyResult:
                    break;
                case NotInputCombination.Combination_SLS_qp:
                    break;
                case NotInputCombination.GroupOfCombination_SLS_qp:
                    break;
                case NotInputCombination.NotInputCombination_SLS_qp:
                    // For SLS, a non-conformity is raised only when no quasi-permanent combination
                    // was entered. Missing frequent or characteristic SLS combinations are
                    // ignored.
                    INonConformity nonConformity = setup.NonConformity.GetNonConformityIssue(typeof(NonConformity.Concrete.Ec2.MNKappaDiagramNotLoadQuasi).GUID).GetNonConformity();
                    data.NonConformityInSection.AddNonConformity(nonConformity);
                    break;
                case NotInputCombination.Combination_SLS_freq:
                    break;
                case NotInputCombination.GroupOfCombination_SLS_freq:
                    break;
                case NotInputCombination.NotInputCombination_SLS_freq:
                    break;
                case NotInputCombination.Combination_SLS_caract:
                    break;
                case NotInputCombination.GroupOfCombination_SLS_caract:
                    break;
                case NotInputCombination.NotInputCombination_SLS_caract:
                    break;
                case NotInputCombination.Combination_ULS_ap_pers:
                    break;
                case NotInputCombination.GroupOfCombination_ULS_ap_pers:
                    break;
                case NotInputCombination.NotInputCombination_ULS_ap_pers:
                    break;
                case NotInputCombination.Combination_ULS_qp:
                    break;
                case NotInputCombination.GroupOfCombination_ULS_qp:
                    // For ULS, a missing quasi-permanent group raises the fundamental-and-quasi
                    // issue, while a missing individual ULS quasi-permanent combination adds
                    // nothing.
                    INonConformity nonConformityULS = setup.NonConformity.GetNonConformityIssue(typeof(NonConformity.Concrete.Ec2.MNKappaDiagramNotLoadFundamentalAndQuasi).GUID).GetNonConformity();
                    data.NonConformityInSection.AddNonConformity(nonConformityULS);
                    break;
                case NotInputCombination.NotInputCombination_ULS_qp:
                    break;
                case NotInputCombination.Combination_ULS_fnd:
                    break;
                case NotInputCombination.GroupOfCombination_ULS_fnd:
                    // A missing group of fundamental ULS combinations raises its own issue,
                    // distinct from the quasi-permanent one.
                    INonConformity nonConformityULSfnd = setup.NonConformity.GetNonConformityIssue(typeof(NonConformity.Concrete.Ec2.MNKappaDiagramNotLoadFundamental).GUID).GetNonConformity();
                    data.NonConformityInSection.AddNonConformity(nonConformityULSfnd);
                    break;
                case NotInputCombination.NotInputCombination_ULS_fnd:
                    break;
            }
        }
    }
}
