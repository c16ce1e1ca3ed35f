/*
 * Maps a welding material's FlatPosition flag to a WeldPositionSNIP value: true gives Gravity and
 * false gives Other.
 */
using PrideZa.ConnectionBasicTypes.Data;

namespace GALVENO.StructModel.Libraries.Material
{
    public static class WeldingMaterialRUSExtensions
    {
        public static WeldPositionSNIP GetWeldPosition(this IWeldingMaterialRUS weldingMaterial)
        {
            if (!weldingMaterial.FlatPosition)
            {
                return WeldPositionSNIP.Other;
            }

            return WeldPositionSNIP.Gravity;
        }
    }
}
