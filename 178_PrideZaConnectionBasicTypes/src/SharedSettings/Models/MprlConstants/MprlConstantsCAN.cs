using System;

namespace PrideZa.ConnectionBasicTypes.SharedSettings.Models.MprlConstants
{
    /// <summary>
    /// Steel material constants
    /// </summary>
    internal static class MprlConstantsCAN
    {
        // Steel MprlItemIdentifier

        /// <summary>
        /// 300W
        /// </summary>
        public static readonly MprlItemIdentifier _300W = new MprlItemIdentifier()
        {
            TableId = new Guid("37971272-a8ba-4950-8f7e-00f751967457"), // 8 - MprlDefaults.MATERIAL_STEEL_CANADA
            ItemId = new Guid("e60019d8-01f6-427b-8d3b-f32d23c9b393") //  300W
        };

        /// <summary>
        /// 16A325M
        /// </summary>
        public static readonly MprlItemIdentifier _16A325M = new MprlItemIdentifier()
        {
            TableId = new Guid("b3a041ab-ee9a-45ff-938f-e53b08be0678"), // 8 - MprlDefaults.MATERIAL_STEEL_CANADA
            ItemId = new Guid("81455164-34e3-41d4-82ba-3057dcb65712") //  16A325M
        };

        // WELD MprlItemIdentifier
        /// <summary>
        /// E49xx
        /// </summary>
        public static readonly MprlItemIdentifier E49xx = new MprlItemIdentifier()
        {
            TableId = new Guid("6adf8fcf-ebf7-454a-9727-6a75bfee2218"), // 8 - MprlDefaults.MATERIAL_STEEL_CANADA
            ItemId = new Guid("5e24d985-2483-4fc0-8000-b75ece6a4d88") // E49xx
        };

        // Concrete Block MprlItemIdentifier

        /// <summary>
        /// 4000 psi
        /// </summary>
        public static readonly MprlItemIdentifier _4000psi = new MprlItemIdentifier()
        {
            TableId = new Guid("5c0d42a1-7af5-40fd-ad9c-cee4b6eeabfe"), // 8 - MprlDefaults.MATERIAL_STEEL_CANADA
            ItemId = new Guid("1d3730fb-f6f6-4e14-9c4e-6e1d65276fa5") //  4000 psi
        };

        // GENERAL MprlItemIdentifier

        public static readonly MprlItemIdentifier LAISC14_1 = new MprlItemIdentifier()
        {
            TableId = new Guid("908eb75d-f790-43c7-8ebe-bed8be35c04a"), // 8 - MprlDefaults.MATERIAL_CLEATSECTION_CANADA
            ItemId = Guid.Empty
        };
    }
}
