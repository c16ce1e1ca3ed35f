using System;

namespace PrideZa.ConnectionBasicTypes.SharedSettings.Models.MprlConstants
{
    /// <summary>
    /// Steel material constants
    /// </summary>
    internal static class MprlConstantsIND
    {
        // Steel MprlItemIdentifier
        /// <summary>
        /// E350Fe490
        /// </summary>
        public static readonly MprlItemIdentifier E350Fe490 = new MprlItemIdentifier()
        {
            TableId = new Guid("a00734ec-06ee-4832-adcb-55e2f2541c28"), // 9 - MprlDefaults.MATERIAL_CIP_INDONESIA
            ItemId = new Guid("cce61c12-63fc-4ed2-a67d-6f86646b5265") //  E350Fe490
        };

        // Bolt MprlItemIdentifier
        public static readonly MprlItemIdentifier M16_8_8 = new MprlItemIdentifier()
        {
            TableId = new Guid("829c81d6-00ab-4991-a19e-74fe78cdf5db"),  // 9 - MprlDefaults.MATERIAL_CIP_INDONESIA
            ItemId = new Guid("dd45d4a1-ad0b-471c-b7c6-2b5fd189a57c") //  M16_8.8
        };

        // WELD MprlItemIdentifier
        public static readonly MprlItemIdentifier WeldE350Fe490 = new MprlItemIdentifier()
        {
            TableId = new Guid("93acb5eb-2203-4832-8cb3-f28127ac19b4"), // 9 - MprlDefaults.MATERIAL_CIP_INDONESIA
            ItemId = new Guid("e437564c-2b6a-4fa0-9607-9f0f20ea4d22") // Weld_E350Fe490
        };

        // Concrete Block MprlItemIdentifier
        /// <summary>
        /// M30
        /// </summary>
        public static readonly MprlItemIdentifier M30 = new MprlItemIdentifier()
        {
            TableId = new Guid("693db19b-ced4-48fe-b0cc-83c2c8a95c30"), // 9 - MprlDefaults.MATERIAL_CIP_INDONESIA
            ItemId = new Guid("aff7e45d-8cb0-40d1-90a1-f985f64d07f6") //  M30
        };

        // GENERAL MprlItemIdentifier
        public static readonly MprlItemIdentifier AE_IS_808 = new MprlItemIdentifier()
        {
            TableId = new Guid("8d9ef9c7-10b9-4410-8d9a-30dbc4dbd15d"), // 9 - MprlDefaults.MATERIAL_CLEATSECTION_INDONESIA
            ItemId = Guid.Empty
        };
    }
}
