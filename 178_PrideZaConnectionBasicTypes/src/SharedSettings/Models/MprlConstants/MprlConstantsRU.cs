using System;

namespace PrideZa.ConnectionBasicTypes.SharedSettings.Models.MprlConstants
{
    /// <summary>
    /// Steel material constants
    /// </summary>
    internal static class MprlConstantsRU
    {
        // Steel MprlItemIdentifier

        /// <summary>
        /// C345
        /// </summary>
        public static readonly MprlItemIdentifier C345 = new MprlItemIdentifier()
        {
            TableId = new Guid("41f172c1-5c08-4aaf-a88e-fad91f18406a"), // 3 - MprlDefaults.MATERIAL_STEEL_RUSSIA
            ItemId = new Guid("987931ad-e704-4660-8024-6500abb717ff") //  C345
        };

        // Bolt MprlItemIdentifier

        public static readonly MprlItemIdentifier M16_8_8B = new MprlItemIdentifier()
        {
            TableId = new Guid("43670803-9ac2-495a-811e-8b74aa13e755"), // 3 - MprlDefaults.MATERIAL_STEEL_RUSSIA
            ItemId = new Guid("3f7663e5-8af8-4791-ac6a-4ecf5aaac144") // М16_8.8
        };

        // WELD MprlItemIdentifier

        /// <summary>
        /// E50
        /// </summary>
        public static readonly MprlItemIdentifier E50 = new MprlItemIdentifier()
        {
            TableId = new Guid("99448a1b-b1a9-48d1-b581-a86f744c9cf4"), // 3 - MprlDefaults.MATERIAL_STEEL_RUSSIA

            ItemId = new Guid("37b7f562-011f-447e-b8cf-d185242ccba7") //  E50
        };

        // Concrete Block MprlItemIdentifier

        /// <summary>
        /// B25
        /// </summary>
        public static readonly MprlItemIdentifier B25 = new MprlItemIdentifier()
        {
            TableId = new Guid("47a54704-7c6f-4ad8-ba9a-887505c5b34f"), // 3 - MprlDefaults.MATERIAL_STEEL_RUSSIA
            ItemId = new Guid("29a862c5-a612-4bfb-9732-4631a1e30557") //  B25
        };

        // GENERAL MprlItemIdentifier

        public static readonly MprlItemIdentifier ГОСТ_8509_93 = new MprlItemIdentifier()
        {
            TableId = new Guid("9adf2b4c-ce89-4f31-b76a-1a42481f4fdf"), // 3 - MprlDefaults.MATERIAL_CLEATSECTION_RUSSIA
            ItemId = Guid.Empty
        };
    }
}
