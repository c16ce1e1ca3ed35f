/*
 * Stores the results for one pin: resistances, unity checks for shear, bearing, bending, combined
 * action and contact bearing, plus forces and detailing flags. It extends IFastenerCheckResData,
 * so it also carries ForcesAllLoadCases. Several quantities come as a plain and a Replaceable
 * pair, with a Decisive unity check beside them. IsPinReplaceable is stored in the same record.
 */
using System.Collections.Generic;

namespace PrideZa.ConnectionBasicTypes
{
    public interface IPinCheckResData : IFastenerCheckResData
    {
        string PinAssemblyName { get; set; }

        double PinShearResistance { get; set; }
        double PinBearingResistance { get; set; }
        double PinReplaceableBearingResistance { get; set; }
        double PinBendingResistance { get; set; }
        double PinReplaceableBendingResistance { get; set; }
        double PinCombinedShearAndBendingResistance { get; set; }
        double ContactBearingStress { get; set; }
        double ContactBearingResistance { get; set; }

        double UnityCheckPinShear { get; set; }
        double UnityCheckPinBearing { get; set; }
        double UnityCheckPinReplaceableBearing { get; set; }
        double UnityCheckPinBearingDecisive { get; set; }
        double UnityCheckPinBending { get; set; }
        double UnityCheckPinReplaceableBending { get; set; }
        double UnityCheckPinBendingDecisive { get; set; }
        double UnityCheckPinCombinedShearAndBending { get; set; }
        double UnityCheckPinReplaceableContactBearing { get; set; }
        double MaxUnityCheckShear { get; set; }
        bool IsPinReplaceable { get; set; }
        /// <summary>
        /// Each int key maps to a jagged float array, so the inner arrays may differ in length,
        /// both within one key and between keys.
        /// </summary>
        IDictionary<int, float[][]> PinAllElementsAllSectionsForcesForDiagram { get; set; }
        /// <summary>
        /// The list members hold one value per entry. PinShearForce, PinBearingForceForBearing and
        /// PinBendingForce hold single values, and the interface links none of them to the lists.
        /// </summary>
        IList<double> PinShearForces { get; set; }
        IList<double> PinBearingForces { get; set; }
        IDictionary<int, double> PinBearingForcesByPlateID { get; set; }

        IList<double> PinBendingForces { get; set; }
        double PinShearForce { get; set; }
        double PinBearingForceForBearing { get; set; }
        double PinBendingForce { get; set; }

        bool IsDetailingStatusOK { get; set; }
        bool IsDetailingStatusForReportOK { get; set; }
    }
}
