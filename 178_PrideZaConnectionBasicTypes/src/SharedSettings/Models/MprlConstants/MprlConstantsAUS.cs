/*
 * Holds the Australian material and section identifiers that FactorySettingsSteelAUS assigns as
 * default grades, bolt assembly, weld, concrete and cleat section. Each identifier pairs a TableId
 * naming a material table with an ItemId naming an entry in it. The fields are static readonly, so
 * each one is created once and every caller reads the same reference.
 */
using System;

namespace PrideZa.ConnectionBasicTypes.SharedSettings.Models.MprlConstants
{
    /// <summary>
    /// Steel material settings
    /// </summary>
    internal static class MprlConstantsAUS
    {
        /// <summary>
        /// Used for three defaults at once: open rolled sections, angles and channels.
        /// </summary>
        public static readonly MprlItemIdentifier _3679_1_300 = new MprlItemIdentifier()
        {
            TableId = new Guid("fbe88ee7-2aaf-42d7-89b8-6deb90c8653f"), // 1 - MprlDefaults.MATERIAL_STEEL_AUSTRALIA
            ItemId = new Guid("cabe2a0e-8aa5-4d9a-b0e0-2ea9aaa092f5") //  1_300W
        };

        /// <summary>
        /// Used only as the default plate grade.
        /// </summary>
        public static readonly MprlItemIdentifier _3678_250 = new MprlItemIdentifier()
        {
            TableId = new Guid("9639f3a6-7e9f-4e82-a6e1-f97d6d040999"), // 1 - MprlDefaults.MATERIAL_STEEL_AUSTRALIA
            ItemId = new Guid("2bce5c0b-e25b-4b25-b132-8555e33b19aa") //  3678_250
        };

        /// <summary>
        /// Used only as the default grade for hollow structural sections.
        /// </summary>
        public static readonly MprlItemIdentifier C350 = new MprlItemIdentifier()
        {
            TableId = new Guid("835c5dc7-4fdc-468e-8233-04777d74aefb"), // 1 - MprlDefaults.MATERIAL_STEEL_AUSTRALIA
            ItemId = new Guid("ef72da44-b8e2-46e3-ad9c-2fee521fe9c6") //  C350
        };

        // Bolt MprlItemIdentifier

        public static readonly MprlItemIdentifier M16_8_8 = new MprlItemIdentifier()
        {
            TableId = new Guid("b1df6384-7af6-4026-9c8f-7359a5787560"), // 1 - MprlDefaults.MATERIAL_STEEL_AUSTRALIA
            ItemId = new Guid("8409c9dd-8212-4bc4-8c13-0fdab1db36d5") // M16_8.8
        };

        // WELD MprlItemIdentifier
        public static readonly MprlItemIdentifier _490MPa = new MprlItemIdentifier()
        {
            TableId = new Guid("d222a4db-1d56-4429-bc8b-89edbda0567c"), // 1 - MprlDefaults.MATERIAL_STEEL_AUSTRALIA
            ItemId = new Guid("10e13f83-81a8-4b70-acc5-228f3cde1261") //  490MPa
        };

        // Concrete Block MprlItemIdentifier

        public static readonly MprlItemIdentifier N25 = new MprlItemIdentifier()
        {
            TableId = new Guid("d6a19ff6-15e7-4b85-922f-3ba84bb6cc14"), // 1 - MprlDefaults.MATERIAL_STEEL_AUSTRALIA
            ItemId = new Guid("1317daba-3051-495f-bee8-368e36d70db1") 
        };

        // GENERAL MprlItemIdentifier

        public static readonly MprlItemIdentifier EA_UA_AUS = new MprlItemIdentifier()
        {
            TableId = new Guid("c10d8980-0f11-4f3f-8ca7-b4036b5731ac"), // 1 - MprlDefaults.MATERIAL_CLEATSECTION_AUSTRALIA
            ItemId = Guid.Empty
        };
    }
}
