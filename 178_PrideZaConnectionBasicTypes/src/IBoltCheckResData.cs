/*
 * Describes the result record for one bolt: resistances, unity checks, forces, bearing inputs and
 * detailing flags. All members are settable, so check code can fill them step by step. It extends
 * IFastenerCheckResData, so every implementer also carries ForcesAllLoadCases. Members with an HK
 * suffix sit beside the general ones in the same record.
 */
using SyneLin.Connections.Data;
using System.Collections.Generic;

namespace PrideZa.ConnectionBasicTypes
{
    public interface IBoltCheckResData : IFastenerCheckResData
    {
        double BoltTensionResistance { get; set; }
        double BoltPunchingResistance { get; set; }
        double BoltShearResistance { get; set; }
        double BoltBearingResistance { get; set; }
        
        //key = bolt plate ID, value = BoltBearingResistance 
        IDictionary<int, double> BoltBearingResistancesByPlateID { get; set; }

        double TearOutResistance { get; set; }
        double UnityCheckTension { get; set; }
        double UnityCheckShear { get; set; }
        double UnityCheckShearMax { get; set; }
        double InteractionTensionShear { get; set; }
        string BoltAssemblyName { get; set; }
        bool IsDetailingStatusOK { get; set; }
        bool IsDetailingStatusForReportOK { get; set; }
        bool IsBoltInBending { get; set; }
        double BoltTensionForce { get; set; }
        /// <summary>
        /// Holds one shear force per entry, while BoltShearForce holds a single value. The
        /// interface does not tie the two together, so a reader must know which one was filled.
        /// </summary>
        IList<double> BoltShearForces { get; set; }
        GALVENO.Connections.Data.AutoDesign.ShearForcesInShearPlanes ShearForcesInShearPlanes { get; set; }
        double BoltShearForce { get; set; }
        int NumberOfShearPlanes { get; set; }
        double BearingCriticalDist { get; set; }
        double BearingForce { get; set; }
        double BearingPlateThickness { get; set; }

        double BearingPlateFu { get; set; }
        double BearingPlateFy { get; set; }
        /// <summary>
        /// BearingResistance_Bolt and BearingResistance_ConParts are separate properties from
        /// BoltBearingResistance, and nothing in the interface derives one from another.
        /// </summary>
        double BearingResistance_Bolt { get; set; }

        double BearingResistance_ConParts { get; set; }

        double Pt_HK { get; set; }
        double Ps_HK { get; set; }
        double Pbb_HK { get; set; }
    }

}
