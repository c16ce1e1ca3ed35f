/*
 * Mutable set of values for a base plate shear check. It holds the tensioned anchor count, the
 * shear lug force and projection area, the cone breakout area and check type, and the unity checks
 * for cone breakout and bearing capacity. Each member is a plain get/set property with no logic.
 */
using PrideZa.ConnectionBasicTypes.Data;

namespace PrideZa.ConnectionBasicTypes
{
	public interface IBasePlateShearFormulasContext
	{
		int NumOfTensionedAnchors { get; set; }

		double Nsd { get; set; }

		double PhiBr { get; set; }

		double PhiC { get; set; }

		double OmegaC { get; set; }

		double PhiS { get; set; }

		double Fc { get; set; }

		double AvcConeBreakoutArea { get; set; }

		double UnityCheckConeBreakoutResistance { get; set; }

		double UnityCheckBearingCapacity { get; set; }

		double ShearLugForce { get; set; }

		double ShearLugForceComponent { get; set; }

		ConeBreakoutCheckType ConeBreakoutCheckType { get; set; }

		double ShearLugProjectionArea { get; set; }

		double CompForce { get; set; }

		double alphaV { get; set; }

		double psiAlphaV { get; set; }

		double Kc { get; set; }

		double ConnectorTensileArea { get; set; }

		double ConnectorFy { get; set; }

		double Ny { get; set; }

		double Pa { get; set; }
	}
}
