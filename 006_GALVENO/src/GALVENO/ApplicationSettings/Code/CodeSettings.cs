/*
 * Serializable code settings implementing ICodeSettings: settable options for strain limit,
 * geometric nonlinearity, detailing, cone breakout, friction coefficients and unit system,
 * reported as the Code settings type.
 */
using SyneLin.OpenModel;

namespace GALVENO.ApplicationSettings.Code
{
    using System;
    using GALVENO.Units;

    [Serializable]
    public class CodeSettings : ICodeSettings
	{
        public bool StopsAtLimitStrain { get; set; }
        public bool IsGeomNonlinearity { get; set; }
        public bool Detailing { get; set; }
        public ConeBreakoutCheckType ConeBreakoutCheckType { get; set; }
        public bool LocalDeformationCheck { get; set; }
        public double FrictionCoeffSlipRes { get; set; }
        public bool BaseMetalCapacity { get; set; }
        public double FrictionCoeffCrtBlock { get; set; }
        public string DisplayName { get; set; }
        public EUnitSystem UnitSystem { get; set; }

        public SettingsType GetSettingsType()
        {
            return SettingsType.Code;
        }

        /// <summary>
        /// Returns the fixed text "Code" whatever DisplayName holds, so every instance formats to
        /// the same string.
        /// </summary>
        public override string ToString()
        {
            return "Code";
        }
    }
}
