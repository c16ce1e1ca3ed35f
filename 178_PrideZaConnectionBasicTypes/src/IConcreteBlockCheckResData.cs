/*
 * Holds the outcome of a concrete block check: the force, the effective areas, the average stress
 * and its unity check, and the concrete strength and factor values behind them. All members are
 * read-write. Members with a _SNIP suffix sit beside the general ones.
 */
using GALVENO.Connections.Data.AutoDesign;
using GALVENO.Connections.Data.Detailing;
using GALVENO.Geometry2D;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using PrideZa.ConnectionBasicTypes.Data;

namespace PrideZa.ConnectionBasicTypes
{
    public interface IConcreteBlockCheckResData
    {
        double AverageStress { get; set; }
        double Nsd { get; set; }
        double Aeff { get; set; }
        double Aeff2 { get; set; }
        double AeffNet { get; set; }
        /// <summary>
        /// The interface does not compute this from AverageStress, so an implementer or check
        /// routine must set it.
        /// </summary>
        double UnityCheckStress { get; set; }
        double Fck { get; set; }
        double FckFactored { get; set; }
        double Fc { get; set; }
        double PhiC { get; set; }
        double Psi_SNIP { get; set; }
        double PhiB_SNIP { get; set; }
        double GammaB_SNIP { get; set; }
        bool ReinforcedConcretePad { get; set; }
        string ConcreteGrade { get; set; }
    }

}
