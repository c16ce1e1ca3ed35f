using System;

namespace PrideZa.ConnectionBasicTypes.SharedSettings.Models.MprlConstants
{
    /// <summary>
    /// Steel material constants
    /// </summary>
    internal static class MprlConstantsCHN
    {
        // Steel MprlItemIdentifier

        /// <summary>
        /// Q345
        /// </summary>
        public static readonly MprlItemIdentifier Q345 = new MprlItemIdentifier()
        {
            TableId = new Guid("f3a1e21d-0885-4308-8487-9f0a78adb6bb"), // 5 - MprlDefaults.MATERIAL_STEEL_CHINA
            ItemId = new Guid("fc9f72aa-91e7-4062-b0d4-e2815883b8f3") // Q345
        };

        // Bolt MprlItemIdentifier
        public static readonly MprlItemIdentifier M16_8_8AB = new MprlItemIdentifier()
        {
            TableId = new Guid("bdc57a7b-379a-48f8-9658-0406d9ad3dd7"), // 5 - MprlDefaults.MATERIAL_STEEL_CHINA
            ItemId = new Guid("201cff25-f2ed-48f5-9e0a-670ffbc4d1ac") // M16_8.8
        };

        // WELD MprlItemIdentifier
        /// <summary>
        /// E43
        /// </summary>
        public static readonly MprlItemIdentifier E43 = new MprlItemIdentifier()
        {
            TableId = new Guid("610e960c-1123-4b90-ab9e-e77e8338c073"), // 5 - MprlDefaults.MATERIAL_STEEL_CHINA
            ItemId = new Guid("d9e60677-f2c1-4c8c-99f5-02eebf41fa66") // E43
        };

        // Concrete Block MprlItemIdentifier

        /// <summary>
        /// C25 DIN_1045_88
        /// </summary>
        public static readonly MprlItemIdentifier C25 = new MprlItemIdentifier()
        {
            TableId = new Guid("983fd64f-3976-42e9-9722-e605623cc657"), // 5 - MprlDefaults.MATERIAL_STEEL_CHINA
            ItemId = new Guid("793a1ba1-eadd-4454-801b-ee854234c6aa") //  C25
        };

        // GENERAL MprlItemIdentifier

        public static readonly MprlItemIdentifier GB_L_China = new MprlItemIdentifier()
        {
            TableId = new Guid("2ec2d423-4ac5-4ee6-8798-2f0eb747930f"), // 5 - MprlDefaults.MATERIAL_CLEATSECTION_CHINA
            ItemId = Guid.Empty
        };
    }
}
