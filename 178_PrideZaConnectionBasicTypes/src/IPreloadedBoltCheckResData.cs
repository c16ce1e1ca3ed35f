/*
 * Stores per-bolt results for preloaded bolts: tension, punching and shear resistances, unity
 * checks, forces, detailing flags and a slip coefficient. It extends IFastenerCheckResData. It has
 * fewer members than IBoltCheckResData and no bearing or tear-out values.
 */
using GALVENO.Connections.Data.AutoDesign;
using SyneLin.Connections.Data;
using System.Collections.Generic;


namespace PrideZa.ConnectionBasicTypes
{
    public interface IPreloadedBoltCheckResData : IFastenerCheckResData
    {
		double BoltTensionResistance { get; set; }
		double BoltPunchingResistance { get; set; }
		double BoltShearResistance { get; set; }
		double UnityCheckTension { get; set; }
		double UnityCheckShear { get; set; }
		double BoltTensionForce { get; set; }

		string BoltAssemblyName { get; set; }

		bool IsDetailingStatusOK { get; set; }
		bool IsDetailingStatusForReportOK { get; set; }
		IList<double> BoltShearForces { get; set; }
		double BoltShearForce { get; set; }
		/// <summary>
		/// Declared as int. Nothing here checks it against the length of BoltShearForces.
		/// </summary>
		int NumberOfShearPlanes { get; set; }
		double InteractionTensionShear { get; set; }

		double SlipResistanceCoeff { get; set; }
	}

}
