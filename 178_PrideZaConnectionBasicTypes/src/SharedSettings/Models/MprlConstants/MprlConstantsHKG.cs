using System;

namespace PrideZa.ConnectionBasicTypes.SharedSettings.Models.MprlConstants
{
    /// <summary>
    /// Steel material constants
    /// </summary>
    internal static class MprlConstantsHKG
    {
        // Steel MprlItemIdentifier
        /// <summary>
        /// S355
        /// </summary>
        public static readonly MprlItemIdentifier S355 = new MprlItemIdentifier()
        {
            TableId = new Guid("6d766a1e-a72f-4c90-a1a0-bfa86bcc4be9"), // 2 - MprlDefaults.MATERIAL_STEEL_HONGKONG
            ItemId = new Guid("e06ac110-c501-40ac-a937-9e26f3add089") //  S355
        };

        // Bolt MprlItemIdentifier
        public static readonly MprlItemIdentifier M16ISO8_8 = new MprlItemIdentifier()
        {
            TableId = new Guid("255dca7b-e798-4cba-8798-e35c877eb0d9"), // 2 - MprlDefaults.MATERIAL_STEEL_HONGKONG
            ItemId = new Guid("c2b5cee2-da75-42be-b5a5-7ea7692eae8d") //  M16_Iso_8.8
        };

        // WELD MprlItemIdentifier
        /// <summary>
        /// EN42
        /// </summary>
        public static readonly MprlItemIdentifier EN42 = new MprlItemIdentifier()
        {
            TableId = new Guid("4401500f-8d6a-4a44-aec9-1349c2979775"), // 2 - MprlDefaults.MATERIAL_STEEL_HONGKONG
            ItemId = new Guid("c9b2dc9d-98ab-403e-9f62-9763a8e56fb5") // EN42
        };

        // Concrete Block MprlItemIdentifier

        /// <summary>
        /// C25_30 DIN_1045_88
        /// </summary>
        public static readonly MprlItemIdentifier C25 = new MprlItemIdentifier()
        {
            TableId = new Guid("9f2ab890-c6fb-45d9-8597-8419069fbf98"), // 2 - MprlDefaults.MATERIAL_STEEL_HONGKONG
            ItemId = new Guid("14b002b4-cfb7-4b59-aadf-745608199b8a") //  C25
        };

        // GENERAL MprlItemIdentifier
        public static readonly MprlItemIdentifier RSEA = new MprlItemIdentifier()
        {
            TableId = new Guid("bf594584-cace-4f24-bf20-a6afcf8f40f1"), // 2 - MprlDefaults.MATERIAL_CLEATSECTION_HONGKONG
            ItemId = Guid.Empty
        };
    }
}
