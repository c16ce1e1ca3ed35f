using GALVENO.StructModel.Libraries.Material;

namespace GALVENO.StructModel.Libraries.Material.American
{
    /// <summary>
    /// @ru{
    /// Сварочный материал с американскими характеристиками 
    /// }
    /// @en{
    /// Welding Material with american specifications 
    /// }    
    /// </summary>
	public class WeldingMaterialAISC : WeldingMaterial, IWeldingMaterialAISC
	{
            /// <summary>
            /// @ru{ 
            /// Инициализирует новый экземпляр класса по умолчанию.
            /// } 
            /// @en{
            /// Initializes a new instance of the class by default.
            /// }     
            /// </summary>
            public WeldingMaterialAISC()
        {
        }
    }
}
