using System;

namespace PrideZa.ConnectionBasicTypes.SharedSettings.Models.MprlConstants
{
    /// <summary>
    /// Steel material constants
    /// </summary>
    internal static class MprlConstantsUS
    {
        // Steel MprlItemIdentifier

        /// <summary>
        /// A992
        /// </summary>
        public static readonly MprlItemIdentifier A992 = new MprlItemIdentifier()
        {
            TableId = new Guid("7fbe5160-2237-4b12-b4d3-51dce71c945e"), // 7 - MprlDefaults.MATERIAL_STEEL_USA
            ItemId = new Guid("a67941e3-0d73-485e-bdbc-0d74088bf27a") //  A992
        };

        /// <summary>
        /// A572_Gr50
        /// </summary>
        public static readonly MprlItemIdentifier A572Gr50 = new MprlItemIdentifier()
        {
            TableId = new Guid("7fbe5160-2237-4b12-b4d3-51dce71c945e"), // 7 - MprlDefaults.MATERIAL_STEEL_USA

            ItemId = new Guid("370f476f-f990-4395-9355-8a2f35007acb") //  A572_Gr50
        };

        /// <summary>
        /// A1085GrA
        /// </summary>
        public static readonly MprlItemIdentifier A1085GrA = new MprlItemIdentifier()
        {
            TableId = new Guid("7fbe5160-2237-4b12-b4d3-51dce71c945e"), // 7 - MprlDefaults.MATERIAL_STEEL_USA

            ItemId = new Guid("022a1e9b-f43a-4910-997c-e3bb6bb5348c") //  A1085_Gr_A
        };

        // Bolt MprlItemIdentifier
        public static readonly MprlItemIdentifier _5to8A325 = new MprlItemIdentifier()
        {
            TableId = new Guid("132436c2-85c7-4c57-aadb-728093809dd0"), // 7 - MprlDefaults.MATERIAL_STEEL_USA
            ItemId = new Guid("aa8f86c2-46e0-46dc-81a9-6cdcde726146") // 5_to_8_A325
        };

        // WELD MprlItemIdentifier
        /// <summary>
        /// E70xx
        /// </summary>
        public static readonly MprlItemIdentifier E70xx = new MprlItemIdentifier()
        {
            TableId = new Guid("1ecbd959-63b9-4fa5-9aae-c6c96c4e51f9"), // 7 - MprlDefaults.MATERIAL_STEEL_USA
            ItemId = new Guid("bf4225e9-5ff6-4934-bd6a-71865e322456") // E70xx
        };

        // Concrete Block MprlItemIdentifier
        /// <summary>
        /// 4000 psi
        /// </summary>
        public static readonly MprlItemIdentifier _4000psi = new MprlItemIdentifier()
        {
            TableId = new Guid("2b986653-0afa-4d00-a673-b66b2a37a2a5"), // 7 - MprlDefaults.MATERIAL_STEEL_USA
            ItemId = new Guid("a6a4ca15-4a18-48ac-8b21-a505b73fba3a") //  4000 psi
        };

        // GENERAL MprlItemIdentifier
        public static readonly MprlItemIdentifier LAISC14_1 = new MprlItemIdentifier()
        {
            TableId = new Guid("908eb75d-f790-43c7-8ebe-bed8be35c04a"), // 7 - MprlDefaults.MATERIAL_CLEATSECTION_USA
            ItemId = Guid.Empty
        };
    }
}
