/*
 * Returns the curve for how a material's mechanical property degrades with temperature. It picks a
 * code-specific routine from the material's runtime interface type. The checks run in a fixed
 * order and the first match wins, so a material that implements several of these interfaces takes
 * the earliest branch. Any other material raises NotImplementedException.
 */
using GALVENO.ApplicationSettings;
using GALVENO.ApplicationSettings.FireDesign;
using GALVENO.Geometry2D;
using GALVENO.ProjectData;
using GALVENO.StructModel.Libraries.Material.American;
using GALVENO.StructModel.Libraries.Material.ECEN;
using System;

namespace GALVENO.StructModel.Libraries.Material
{
    /// <summary>
    /// Material degradation definition as curve due to temperature 
    /// with parameter mechanical property e.g. strength, modulus 
    ///                           Note: on steel or on concrete
    /// </summary>
    public static class MatFireDegradation
    {
        public static ITemperatureCurve2D GetMaterialFireDegradation(double temperature, IMaterial material, IAppSettings sharedSettings)
        {
            if (material is IMatConcreteECEN concretecp)
                return MatFireDegradECEN.GetConcreteMaterialFireDegradECEN(temperature, concretecp, sharedSettings);

            if (material is IMatReinforcementECEN reinfrocementcp)
            {
                // A null sharedSettings, or settings that are not IConcreteFireDesignSettings,
                // pass null to the reinforcement routine instead of throwing here.
                IConcreteFireDesignSettings concreteFireDesignSettings = sharedSettings?.GetSettings(SettingsType.FireDesignConcrete) as IConcreteFireDesignSettings;
                return MatFireDegradECEN.GetReinforcementMaterialFireDegradECEN(temperature, reinfrocementcp, concreteFireDesignSettings);
            }

            if (material is IMatSteelECEN steelcpECEN)
                return MatFireDegradECEN.GetSteelMaterialFireDegradECEN(temperature, steelcpECEN, 1);

            if (material is IMatSteelASTM steelcp)
                return MatFireDegradAISC.GetSteelMaterialFireDegradAISC(temperature, steelcp, 1);

            throw new NotImplementedException("Not implemented got current material");

        }
    }
}
