/*
 * Declares three read-only result contracts: a geometric-imperfection result, a nominal-curvature
 * result that merges it with the slenderness result, and a crack-width result for one combination.
 * They hold no logic, and implementers supply every value.
 */
using System;
using GALVENO.Results;
using GALVENO.BasicTypes;
using System.Runtime.InteropServices;
using GALVENO.StructModel.Libraries;
using GALVENO.StructModel.Loading;

/* ################################################

  Interface for result services for SIA

  #################################################
*/

namespace GALVENO.Services.Concrete.ServicePoint.Results.SIA
{
	/// <summary>
	/// Because it extends ICloneable, callers can request a copy through Clone, which returns
	/// object and so needs a cast back to this interface.
	/// </summary>
	public interface IResGeomImperfectionSia: GALVENO.Results.Checks.IResultCheckBase, System.ICloneable
	{
			#region "Properties"

			double Ned { get; }
			double Md1 { get; }
			double Length { get; }
			double Lcr { get; }
			int M { get; }
			double AlphaI { get; }
			double AlphaIM { get; }
			double CssHeigth { get; }
			double Ecc1 { get; }
			double Ecc0 { get; }
			double Ecc10 { get; }
			double Md10 { get; }
			double M0 { get; }

			#endregion

	}

	/// <summary>
	/// An implementer must supply its own members and all members of both base interfaces.
	/// </summary>
	public interface IResNominalCurvatureSia: GALVENO.Services.Concrete.ServicePoint.Results.SIA.IResSlendernessSia, GALVENO.Services.Concrete.ServicePoint.Results.SIA.IResGeomImperfectionSia
	{
			#region "Properties"

			double Med { get; }
			double M2 { get; }
			double Ecc2 { get; }
			double Ecc { get; }
			double Es { get; }
			double Fsd { get; }
			double EpsSd { get; }
			double EpsSd_ { get; }
			double D { get; }
			double D_ { get; }
			double Curvature { get; }
			double C { get; }
			double Kc { get; }

			#endregion
	}

	/// <summary>
	/// ComVisible(true) exposes this interface to COM clients even when the assembly's default
	/// hides its types.
	/// </summary>
	[ComVisible(true)]
	public interface IResSLSCrackWidthOneCombiSIA: GALVENO.Results.Checks.IResultCheckBase, IResOneCombiExtended, IConcreteEvaluationSIA
	{
			#region "Properties"
			
			/// <summary>
			/// Nullable, so an implementer can report that no distance exists, and callers must
			/// check HasValue before reading it.
			/// </summary>
			double? Distance { get; }
			double LimitStress { get; }
			Table16_Aim Aim { get; }

			GALVENO.StructModel.Libraries.Material.SIA.CrackWidthRequirementsSIA RequirementsSIA { get; }
							
			IResCreepSIA CreepCoefficient { get; }

			double Sigmas_max { get; }

			/// <summary>
			/// The only settable member in these contracts, so the detailed result can be attached
			/// after the object is built.
			/// </summary>
			ResSLSCrackWidthDetailedSIA CrackWidthDetailedSIA { get; set; }

			#endregion
	}

}
