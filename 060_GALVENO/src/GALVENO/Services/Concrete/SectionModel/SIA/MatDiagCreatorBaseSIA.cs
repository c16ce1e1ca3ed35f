using GALVENO.Services.Setup.Concrete.SIA;
using GALVENO.StructModel.Libraries.Material.SIA;

namespace GALVENO.Services.Concrete.SectionModel.SIA
{
    /// <summary>
    /// Shared base of the SIA diagram creators; holds the design setup and the parabola
    /// resolution.
    /// </summary>
    public class MatDiagCreatorBaseSIA
    {
        public int ParabolaDivision { set; get; }

        public IConcSetupSIA Setup { set; get; }

        #region Constructors

        public MatDiagCreatorBaseSIA(IConcSetupSIA setup)
        {
            Setup = setup;
            // number of divisions of parabola
            ParabolaDivision = 20;
        }

        #endregion

        /// <summary>
        /// Effective modulus E / (1 + phi) at the age; a near-zero creep coefficient leaves the
        /// modulus unchanged.
        /// </summary>
        protected double Eceff(double creepCoefficient, IMatConcreteSIA material, double age)
        {
            var ecm_t = material.Ecm_t(age);
            if (!creepCoefficient.IsZero(0.001))
            {
                // reduce modulus by creep
                ecm_t /= (1 + creepCoefficient);
            }
            return ecm_t;
        }
    }
}
