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
        Gap
    }
}
