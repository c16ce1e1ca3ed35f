/*
 * Computes SIA tendon stress limits as a setup coefficient times the tensile strength of an
 * IMatPrestressSteelSIA material, returning null when the setup is not IConcSetupSIA or the
 * material is of another type.
 */
using GALVENO.StructModel.Structure;
namespace App.Prestress
{
    class SiaPrestressLoss : TendonResultBase
    {
        public SiaPrestressLoss(ITendon tendon) : base(tendon)
        {
        }
        /// <summary>
        /// Long-term limit is k · tensile strength; e.g. k = 0.7 and strength 1770 give 1239.
        /// </summary>
        protected override double? GetLimitTendonStress()
        {
            if (this.setup is GALVENO.Services.Setup.Concrete.SIA.IConcSetupSIA)
            {
                GALVENO.Services.Setup.Concrete.SIA.IConcSetupSIA setup = this.setup as GALVENO.Services.Setup.Concrete.SIA.IConcSetupSIA;
                double k = setup == null ? 0.7 : setup.k;
                if (this.Tendon.UsedMaterial != null && (this.Tendon.UsedMaterial) is GALVENO.StructModel.Libraries.Material.SIA.IMatPrestressSteelSIA)
                {
                    return k * (((this.Tendon.UsedMaterial) as GALVENO.StructModel.Libraries.Material.SIA.IMatPrestressSteelSIA).TensionStrength);

                }
            }
            return null;
        }
        /// <summary>
        /// Initial limit uses k1 instead of k; with k1 = 0.75 the same steel gives 1327.5.
        /// </summary>
        protected override double? GetLimitInitTendonStress()
        {
            if (this.setup is GALVENO.Services.Setup.Concrete.SIA.IConcSetupSIA)
            {
                GALVENO.Services.Setup.Concrete.SIA.IConcSetupSIA setup = this.setup as GALVENO.Services.Setup.Concrete.SIA.IConcSetupSIA;
                double k1 = setup == null ? 0.75 : setup.k1;
                GALVENO.StructModel.Libraries.Material.SIA.IMatPrestressSteelSIA steel = this.Tendon.UsedMaterial as GALVENO.StructModel.Libraries.Material.SIA.IMatPrestressSteelSIA;
                if (steel != null)
                {
                    return k1 * steel.TensionStrength;
                }
            }
            return null;
        }
    }
}
