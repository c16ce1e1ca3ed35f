using System;

namespace PrideZa.ConnectionBasicTypes.SharedSettings.Models.MprlConstants
{
    /// <summary>
    /// Steel material constants
    /// </summary>
    internal static class MprlConstantsEN
    {
        // Steel MprlItemIdentifier

        /// <summary>
        /// S355
        /// </summary>
        public static readonly MprlItemIdentifier S355 = new MprlItemIdentifier()
        {
            TableId = new Guid("bece0c94-2771-4f9a-baf7-8d8ec12923b2"), // 0 - MprlDefaults.MATERIAL_STEEL_EUROPEAN
            ItemId = new Guid("480e98e4-f2eb-4cc1-9bbf-c25240687cc9") //  S355
        };

        // Bolt MprlItemIdentifier

        public static readonly MprlItemIdentifier M16_8_8 = new MprlItemIdentifier()
        {
            TableId = new Guid("1f37540f-605f-4d95-b5c5-16d9d47d90cc"), // 0 - MprlDefaults.MATERIAL_STEEL_EUROPEAN
            ItemId = new Guid("8d5b4b8d-ad80-4b67-a8ec-43d708d1ad12") // M16_8.8
        };

        // WELD MprlItemIdentifier
        /// <summary>
        /// S355
        /// </summary>
        public static readonly MprlItemIdentifier WeldS355 = new MprlItemIdentifier()
        {
            TableId = new Guid("4392174b-5882-409e-9247-d391a9ab4c8c"), // 0 - MprlDefaults.MATERIAL_STEEL_EUROPEAN
            ItemId = new Guid("5fd90ce1-609f-4f2e-9fe7-32f7ac4b1d74") //  Weld_S355
        };

        // Concrete Block MprlItemIdentifier

        /// <summary>
        /// C25_30
        /// </summary>
        public static readonly MprlItemIdentifier C25_30 = new MprlItemIdentifier()
        {
            TableId = new Guid("525c95ea-9c81-4247-b464-ae3a6c610405"), // 0 - MprlDefaults.MATERIAL_STEEL_EUROPEAN
            ItemId = new Guid("00b703a3-f1a7-4165-9790-7cdd358a818c") // C25_30
        };

        // GENERAL MprlItemIdentifier

        public static readonly MprlItemIdentifier L = new MprlItemIdentifier()
        {
            TableId = new Guid("1d72030a-d9d1-4165-98eb-d5deea740a04"), // 0 - MprlDefaults.MATERIAL_CLEATSECTION_EUROPE
            ItemId = Guid.Empty
        };
    }
}
