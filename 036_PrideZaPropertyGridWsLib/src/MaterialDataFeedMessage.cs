using SyneLin.WsLibCssService;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using static SyneLin.WsLibCssService.MaterialData;

namespace PrideZa.PropertyGrid.WsLib
{
    // List of MaterialData from library for Add/Edit combobox (Steel services)
    public class MaterialDataFeedMessage
    {
        // Id for mprl which means material is not initialized from library.
        public const int MprlId_DoNotInit = -2;

        /// <summary>
        /// All when built from a list alone.
        /// </summary>
        public SyneLin.WsLibCssService.MaterialType MaterialType { get; }

        /// <summary>
        /// Null when built from a list alone.
        /// </summary>
        public EditedItem ReplacedItem { get; }

        private readonly IEnumerable<MaterialData> _materialDataList;


        public MaterialDataFeedMessage(IEnumerable<MaterialData> materialDataList)
        {
            _materialDataList = materialDataList;
            MaterialType = SyneLin.WsLibCssService.MaterialType.All;
        }

        public MaterialDataFeedMessage(IEnumerable<MaterialData> materialDataList, MaterialType materialType, EditedItem replacedItem)
        {
            _materialDataList = materialDataList;
            MaterialType = materialType;
            ReplacedItem = replacedItem;
        }

        /// <summary>
        /// Materials without an mprl are dropped; the rest are kept when their type shares any
        /// flag with materialType, so All matches every typed material.
        /// </summary>
        public IEnumerable<MaterialData> GetMaterialDataList(MaterialType materialType)
        {
            return _materialDataList.Where(e => e.IdMprl != null)
                                .Where(e => (((MaterialType)e.IdMprl.Type) & materialType) != 0)
                                .ToList();
        }

        /// <summary>
        /// Pair of mprl ids: the one being replaced and the one replacing it.
        /// </summary>
        public record EditedItem(int ReplacedMprlId, int NewMprlId);
    }
}
