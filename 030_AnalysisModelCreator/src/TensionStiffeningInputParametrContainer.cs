/*
 * Groups the inputs for tension stiffening: reinforcement diagram, material, stiffening model and
 * the values Fctm, Ecm, Ratio, GeometricRatio, Diametr, Lambda and Ns. The caller sets every
 * value, with no defaults or checks.
 */
using GALVENO.ServiceTypes.Concrete;

namespace AnalysisModelCreator
{
    public class TensionStiffeningInputParametrContainer
    {
        public IReinforcementDiagram ReinforcementDiagram { get; set; }
        public GALVENO.StructModel.Libraries.Material.IMaterial Material { get; set; }
        public StiffeningModel StiffeningModel { get; set; }
        public double Fctm { get; set; }
        public double Ecm { get; set; }
        public double Ratio { get; set; }
        public double GeometricRatio { get; set; }
        public double Diametr { get; set; }
        public double Lambda { get; set; }
        public double Ns { get; set; }
    }
}
