/*
 * Translates an integer combination-type code from the EMD interface enum into the list of
 * check-result combination types to evaluate it under.
 */
using System.Collections.Generic;
using XEP_EsaModelData.EmdData.Interface;
using SyneLin.OpenModel.Concrete.CheckResult;


namespace MellaRia.Common
{
    public static class MappingConverters
    {
        internal static List<CombinationType> EMDCombiTypeConvert(int combiType)
        {
            // The returned list is never empty, because every branch adds at least one entry.
            var combiList =  new List<CombinationType>();
            switch (combiType)
            {
                case (int)XEP_eCombiType.Frequent:
                case (int)XEP_eCombiType.Quasipermanent:
                case (int)XEP_eCombiType.Characteristic:
                case (int)XEP_eCombiType.UltimateImposedLoad:
                    combiList.Add(CombinationType.SLS);
                    break;
                case (int)XEP_eCombiType.Extreme1:
                case (int)XEP_eCombiType.Extreme2:
                case (int)XEP_eCombiType.Glob_accident1:
                    combiList.Add(CombinationType.ALS);
                    break;
                // The global quasipermanent, frequent and characteristic codes each map to a
                // single seismic ULS variant: At, An and Dg respectively.
                case (int)XEP_eCombiType.Glob_quasipermanent:
                    combiList.Add(CombinationType.ULSAtSeismic);
                    break;
                case (int)XEP_eCombiType.Glob_frequent:
                    combiList.Add(CombinationType.ULSAnSeismic);
                    break;
                case (int)XEP_eCombiType.Glob_characteristic:
                    combiList.Add(CombinationType.ULSDgSeismic);
                    break;
                default:
                    // Codes not matched by a case label arrive here. Ultimate and Dynamic expand
                    // to all three seismic ULS types, and any other value, including unknown
                    // integers, maps to plain ULS.
                    if (combiType == (int)XEP_eCombiType.Ultimate || combiType == (int)XEP_eCombiType.Dynamic) 
                    { 
                        combiList.AddRange(new List<CombinationType>() { CombinationType.ULSAtSeismic, CombinationType.ULSAnSeismic, CombinationType.ULSDgSeismic });
                    }
                    else
                    {
                        combiList.Add(CombinationType.ULS);
                    }
                    break;
            }
            return combiList; 
        }
    }
}
