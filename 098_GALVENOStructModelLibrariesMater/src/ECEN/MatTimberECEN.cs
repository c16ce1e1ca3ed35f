using GALVENO.DataModel;
using GALVENO.StructModel;
using GALVENO.StructModel.Libraries.Material;

namespace GALVENO.StructModel.Libraries.Material.ECEN
{
    /// <summary>
    /// Timber material holding the stiffness values used under the European standards. All moduli
    /// are in Pa.
    /// </summary>
    public class MatTimberECEN : MaterialTimber, IMatTimberECEN
    {
        #region Properties
        /// <summary>
        /// Mean value of modulus of elasticity paralel to grain [Pa]
        /// </summary>
        public double E0mean { get; set; }
        /// <summary>
        /// 5% qauntile of modulus of elasticity paralel to grain [Pa]
        /// </summary>
        public double E005 { get; set; }
        /// <summary>
        /// Mean value of modulus of elasticity perpendicular to grain [Pa]
        /// </summary>
        public double E90mean { get; set; }
        /// <summary>
        /// Mean value of shear modulus [Pa]
        /// </summary>
        public double Gmean { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// Leaves the properties unchanged, so no code-table defaults are applied for any position.
        /// </summary>
        protected override void SetDefaultPropertiesFromCode(int position)
        {
        }
        #endregion
    }
}
