/*
 * Computes CHN bolt resistances: UtilCHN turns the connector's ultimate strength into design
 * tensile, shear and bearing strengths, which are multiplied by an area or by diameter times
 * thickness. The preloaded methods look up the pretension force in a table built afresh on each
 * call. When the lookup fails, they fall back to a force derived from the tensile area.
 */
using GALVENO.Geometry3D;
using GALVENO.StructModel;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using SyneLin.Connections.Model;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.Data;
using System;
using System.Linq;

namespace AnalysisModelCreatorConnection.GenericCalculators
{
	internal static class GenericCalculatorCHN
	{
		internal static double BoltTensionResistance(double connectorFu, double connectorTensileArea)
		{
			double fub = SyneLin.ConnectionCalculator.UtilCHN.GetBoltTensileStrength(connectorFu);
			return connectorTensileArea * fub;

		}

		internal static double PreloadedBoltTensionResistance(IConnector connector)
		{
			GenericTable<double> bPFT = SyneLin.ConnectionCalculator.UtilCHN.InitializeBoltPretensionForcesTable();
			double p;
			if (!SyneLin.ConnectionCalculator.UtilCHN.GetBoltPretensionForce(connector, bPFT, out p))
			{
				double fub = SyneLin.ConnectionCalculator.UtilCHN.GetBoltTensileStrength(connector.Properties.fu);
				// The fallback divides by 0.8 so that the 0.8 factor below cancels, making the
				// result area × fub.
				p = (connector.Properties.ConnectorTensileArea * fub) / 0.8;
			}

			return 0.8 * p;
		}

		internal static double BoltShearResistance(double connectorFu, double connectorGrossArea)
		{
			double fvb = SyneLin.ConnectionCalculator.UtilCHN.GetBoltShearStrength(connectorFu);
			return connectorGrossArea * fvb;
		}


		internal static double BoltBearingResistance(double boltDiameter, string boltAssemblyName, double plateFu, double plateTh)
		{
			// Any uppercase C anywhere in the assembly name selects class C; every other name uses
			// class A.
			BoltClassCHN boltAssemblyClass = boltAssemblyName.Contains("C") ? BoltClassCHN.SteelClass_C : BoltClassCHN.SteelClass_A;
			double fcb = SyneLin.ConnectionCalculator.UtilCHN.GetPlateBearingStrength(plateFu, boltAssemblyClass);

			return boltDiameter * plateTh * fcb;
		}

		internal static double GetPreloadedForce(IConnector connector)
		{
			GenericTable<double> bPFT = SyneLin.ConnectionCalculator.UtilCHN.InitializeBoltPretensionForcesTable();
			double p;
			bool found = SyneLin.ConnectionCalculator.UtilCHN.GetBoltPretensionForce(connector, bPFT, out p);
			// fub is computed even when the table supplies the force, but only the fallback uses
			// it; this method returns P without the 0.8 reduction used in
			// PreloadedBoltTensionResistance.
			var fub = SyneLin.ConnectionCalculator.UtilCHN.GetBoltTensileStrength(connector.Properties.fu);

			if (!found)
			{
				double tensionArea = connector.Properties.ConnectorTensileArea;
				p = tensionArea * fub / 0.8;
			}

			return p;
		}
	}
}
