namespace GALVENO.StructModel.Libraries.Material.Canadian
{
    /// <summary>
    /// Třída pro parametry tepelné náročnosti svařovaného materiálu.
    /// </summary>
    public class WeldingMaterialCAN : WeldingMaterial, IWeldingMaterialCAN
    {
        /// <summary>
        /// No Canadian-specific welding parameters are added; everything comes from
        /// WeldingMaterial.
        /// </summary>
        public WeldingMaterialCAN()
        {

        }
    }
}
