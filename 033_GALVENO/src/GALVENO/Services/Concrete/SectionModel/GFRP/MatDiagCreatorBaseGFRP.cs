/*
 * Base class shared by the GFRP material diagram creators. It holds the setup they read safety
 * factors from and the parabola segment count used by the parabolic shapes. It also provides
 * Eceff, which the creep creators use as their slope.
 */
using GALVENO.Services.MemberData.Concrete;
using GALVENO.StructModel.Libraries;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.GFRP;
using IMaterial = GALVENO.StructModel.Libraries.Material.IMaterial;
using IStressStrainDiagram = GALVENO.StructModel.Libraries.Material.IStressStrainDiagram;
using GALVENO.Services.Setup.Concrete.GFRP;

namespace GALVENO.Services.Concrete.SectionModel.GFRP
{
    public class MatDiagCreatorBaseGFRP
    {
        /// <summary>
        /// Set to 20 by the constructor; it is settable, and the parabolic shape calls read it.
        /// </summary>
        public int ParabolaDivision { set; get; }
        public IConcSetupGFRP Setup { set; get; }
        #region constructors
        public MatDiagCreatorBaseGFRP(IConcSetupGFRP setup)
        {
            Setup = setup;
            // number of divisions of parabola
            ParabolaDivision = 20;
        }
        #endregion
        /// <summary>
        /// Returns Ecm_t at the given age, divided by 1 + creepCoefficient unless IsZero(0.001)
        /// reports the coefficient as zero. For example, 33000 with coefficient 2 gives 11000,
        /// while coefficient 0 returns 33000 unchanged.
        /// </summary>
        protected double Eceff(double creepCoefficient, IMatConcreteGFRP materialGFRP, double age)
        {
            var ecm_t = materialGFRP.Ecm_t(age);
            if (!creepCoefficient.IsZero(0.001))
            {
                // reduce modulus by creep
                ecm_t /= (1 + creepCoefficient);
            }
            return ecm_t;
        }

    }
}
