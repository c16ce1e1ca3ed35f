/*
 * Adapts ECEN concrete and reinforcement materials to the embedment-zone interfaces. Ft returns
 * the concrete's Fctm and Fy returns the reinforcement's Fyk, and both are read from the wrapped
 * material on every access.
 */
using GALVENO.StructModel.Libraries.Material.ECEN;

namespace AnalysisModelCreator;

public partial class StructuralAnalysisDispatch
{
    #region Embedment

    internal class ConcreteEmbedment : GALVENO.ServiceTypes.EmbedmentZone.IConcreteMaterialEmbedment
    {
        // Concrete
        private IMatConcreteECEN mat;


        public ConcreteEmbedment(IMatConcreteECEN mat)
        {
            this.mat = mat;
        }

        // Concrete
        public double Ft
        {
            get { return mat.Fctm; }
        }
    }

    internal class SteelEmbedment : GALVENO.ServiceTypes.EmbedmentZone.ISteelMaterialEmbedment
    {
        private IMatReinforcementECEN mat;


        public SteelEmbedment(IMatReinforcementECEN mat)
        {
            this.mat = mat;
        }

        // Reinforcement
        public double Fy
        {
            get { return mat.Fyk; }
        }
    }

    #endregion
}
