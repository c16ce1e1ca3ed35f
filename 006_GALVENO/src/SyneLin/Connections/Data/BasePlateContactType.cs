using System;

namespace SyneLin.Connections.Data
{
    /// <summary>
    /// Type of base plate contact with concrete type
    /// </summary>
    public enum BasePlateContactType
    {
        /// <summary>
        /// direct
        /// </summary>
        Direct,
        /// <summary>
        /// mortar
        /// </summary>
        Mortar,
        /// <summary>
        /// gap
        /// </summary>
        Gap,

        /// <summary>
        /// No contact given for the base plate (the Canadian anchor check sets it then): nothing to check.
        /// </summary>
        DoNotCheck,

        // Other names the code checks use for the same contacts: the base plate on the concrete
        // (European, American), a grout layer carrying compression (type 1) and a stand-off gap
        // whose grout carries none (type 2, American stand-off).
        BASE_PLATE_CONNECTED_TO_CONCRETE = Direct,
        Standard = Direct,
        GROUT_TYPE_1 = Mortar,
        GROUT_TYPE_2 = Gap,
        StandOff = Gap
    }
}
