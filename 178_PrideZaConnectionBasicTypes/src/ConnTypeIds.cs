using System;

namespace PrideZa.ConnectionBasicTypes
{
    /// <summary>
    /// Static class for guids.
    /// </summary>
    public static class ConnTypeIds
    {
        /// <summary>
        /// Fixed identifiers for report groups and items, created once when the class is first
        /// used. Each value must stay unique and unchanged, since anything matching by Guid would
        /// otherwise no longer find its group. Only Operation has a subgroup between its group and
        /// its item.
        /// </summary>
        public static readonly Guid DataRootGroupGuid = new Guid("{08FE7995-F174-416B-8A3D-AA611CBD3231}");

        // TYPE Group - for the reporting 
        public static readonly Guid DataMemberGroupGuid = new Guid("{7FAC4F95-35C2-4E5C-8BAA-AD226A20955F}");

        // TYPE ITEM - for the reporting
        public static readonly Guid DataMemberItemGuid = new Guid("{31AE1590-D76C-4FB7-96BE-B9FF07560F8F}");

        // TYPE Group - for the reporting
        public static readonly Guid DataLoadGroupGuid = new Guid("{DBE437C5-B179-4FF5-A164-1288E1586B0E}");

        // TYPE Item - for the reporting
        public static readonly Guid DataLoadItemGuid = new Guid("{3920E087-2D89-4DE5-8EBF-8BCA5AC403B9}");

        // TYPE Group - for the reporting
        public static readonly Guid DataOperationGroupGuid = new Guid("{E770572C-C411-41DB-BB32-0FE81378D468}");

        // TYPE Group - for the reporting
        public static readonly Guid DataOperationSubGroupGuid = new Guid("{7E9D06FF-8C81-4664-B987-C93DD0EFAA4A}");

        // TYPE Item - for the reporting
        public static readonly Guid DataOperationItemGuid = new Guid("{83B215C8-83D2-4B9E-9BEC-2078B6B4033B}");

        // TYPE Group - for the reporting
        public static readonly Guid DataDissipativeGroupGuid = new Guid("{7A90DDE1-ED2F-4F74-BC64-121FA9AD6CA9}");

        // TYPE Item - for the reporting
        public static readonly Guid DataDissipativeItemGuid = new Guid("{8B443CF7-410E-44DE-80CE-F0F30917AE7E}");

        // TYPE Group - for the reporting
        public static readonly Guid DataTemperatureGroupGuid = new Guid("{39A79DF9-00E0-4CE4-AA41-483FDE393828}");

        // TYPE Item - for the reporting
        public static readonly Guid DataTemperatureItemGuid = new Guid("{3BF16FB3-5027-4614-806A-2C67C33FA7E4}");
    }
}
