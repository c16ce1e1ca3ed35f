/*
 * Turns a list of material records into a dictionary keyed by material id for a property-grid data
 * feed. It picks the design code from the first material and, where that code uses automatic
 * welds, adds an extra entry under key -1.
 */
using SyneLin.WsLibCssService;
using PrideZa.CssDialogService;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.DataFeeds;
using PrideZa.Translation;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SyneLin.WsLibCssClient2
{
    public class CssMyMaterialDataDataFeed : ValueDataFeed<Dictionary<int, MyMaterialData>>
    {
        public CssMyMaterialDataDataFeed(IList<MaterialData> materialData)
            : base(GetValue(materialData))
        {
        }

        private static Dictionary<int, MyMaterialData> GetValue(IList<MaterialData> materialData)
        {
            // An empty list has no first element, so the code falls back to UnknownDesignCode.
            var code = materialData.FirstOrDefault()?.IdMprl.CountryCode.GetCountryCode() ?? GALVENO.CountryCode.UnknownDesignCode;
            return GetWsMaterials(materialData, code);
        }

        public static Dictionary<int, MyMaterialData> GetWsMaterials(IList<MaterialData> materialData, GALVENO.CountryCode countryCode)
        {
            Dictionary<int, MyMaterialData> materials = new Dictionary<int, MyMaterialData>();

            foreach (var m in materialData)
            {
                // Indexer assignment: if two materials share an Id, the later one wins.
                materials[m.Id] = new MyMaterialData(m);
            }

            CodeType codeType = countryCode.ToCodeType();

            // The synthetic automatic-weld material uses id -1 and overwrites any real material
            // stored under -1.
            if (codeType.UsesAutomaticWeld())
            {
                var mWS = new MaterialMprlData()
                {
                    CountryCode = codeType,
                    Name = Resources.EnumValue_Automatic,
                    Type = MaterialType.AutomaticWeld,
                    Id = -1
                };
                materials[-1] = new MyMaterialData(mWS);
            }
            return materials;
        }
    }
}
