/*
 * Adds two weld strength values and a load-type selector to the base welding material as plain
 * settable properties with no validation.
 */
namespace GALVENO.StructModel.Libraries.Material.CHN
{
    using PrideZa.ConnectionBasicTypes.Data;

    public class WeldingMaterialCHN : WeldingMaterial, IWeldingMaterialCHN
    {
        #region Public Properties

        public double Ffw { get; set; }

        public double fuw { get; set; }

        public WeldLoadTypeCHN Loading { get; set; }
        #endregion
        
    }
}
