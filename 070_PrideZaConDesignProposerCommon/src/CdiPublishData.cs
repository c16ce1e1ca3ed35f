/*
 * Carries a ConDesignItem together with its picture, project and scene data in several shapes. The
 * first two shapes hold the content as byte arrays, the first also with a scene string. V8 and V9
 * refer to it by Guid ids, and V9 has no scene. CdiMigrateDesignItemKiloFactory refers to it by
 * URL strings. Only V8 and V9 implement ICdiPublishData.
 */
using System;

namespace PrideZa.ConDesignProposer.Common
{
    public class CdiPublishData
    {
        public ConDesignItem Cdi { get; set; }

        public byte[] Picture { get; set; }

        public byte[] Project { get; set; }

        public string Scene3D { get; set; }
    }

    /// <summary>
    /// V5
    /// </summary>
    public class CdiPublishData_V5
    {
        public ConDesignItem ConDesignItem { get; set; }

        public byte[] PictureData { get; set; }

        public byte[] Project { get; set; }
    }

    public class CdiPublishData_V8 : ICdiPublishData
    {
        public ConDesignItem ConDesignItem { get; set; }
        public Guid PictureUploadId { get; set; }
        public Guid ProjectUploadId { get; set; }
        public Guid Scene3DUploadId { get; set; }
    }

    public class CdiPublishDataWithoutScene_V9 : ICdiPublishData
    {
        public ConDesignItem ConDesignItem { get; set; }
        public Guid PictureUploadId { get; set; }
        public Guid ProjectUploadId { get; set; }
    }


    public class CdiMigrateDesignItemKiloFactory
    {
        public ConDesignItem ConDesignItem { get; set; }
        public string PictureUrl { get; set; }
        public string ProjectUrl { get; set; }
        public string Scene3dUrl { get; set; }
    }
}
