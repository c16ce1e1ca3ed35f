/*
 * Helpers on ConnectionHeaderData that give typed access to its code-specific data and translate
 * its analysis check type into the analysis model's ConnectionAnalysisTypeCheck.
 */
using AnalysisModel;
using GALVENO;
using SyneLin.WsLibCssService;

namespace ConModeler.ConnectionPlugIn
{
    public static class ConnectionHeaderDataExtensions
    {
        /// <summary>
        /// Returns null when CodeDependentData is null or holds another code's data, such as CSA
        /// data, so callers must check the result.
        /// </summary>
        public static ConnectionHeaderDataAISC GetAISCData(this ConnectionHeaderData header)
        {
            // try to cast
            ConnectionHeaderDataAISC result = header.CodeDependentData as ConnectionHeaderDataAISC;
            return result;
        }

        /// <summary>
        /// Returns null unless the header carries CSA data, for instance when DesignCode is csUS
        /// and AISC data is attached.
        /// </summary>
        public static ConnectionHeaderDataCSA GetCSAData(this ConnectionHeaderData header)
        {
            // try to cast
            ConnectionHeaderDataCSA result = header.CodeDependentData as ConnectionHeaderDataCSA;
            return result;
        }

        /// <summary>
        /// Maps each named member to the value of the same name. Any other number cast to the enum,
        /// such as (AnalysisCheckType)99, falls to the default branch and becomes
        /// eTotalCapacityLoadLevels rather than throwing.
        /// </summary>
        public static AnalysisModel.ConnectionAnalysisTypeCheck ToConnectionAnalysisTypeCheck(
            this ConnectionHeaderData.AnalysisCheckType analysisCheckType)
        {
            switch (analysisCheckType)
            {
                case ConnectionHeaderData.AnalysisCheckType.eStress:
                    return ConnectionAnalysisTypeCheck.eStress;
                case ConnectionHeaderData.AnalysisCheckType.eStiffness:
                    return ConnectionAnalysisTypeCheck.eStiffness;
                case ConnectionHeaderData.AnalysisCheckType.eMaxCapacity:
                    return ConnectionAnalysisTypeCheck.eMaxCapacity;
                case ConnectionHeaderData.AnalysisCheckType.eTotalCapacity:
                    return ConnectionAnalysisTypeCheck.eTotalCapacity;
                case ConnectionHeaderData.AnalysisCheckType.eFatigue:
                    return ConnectionAnalysisTypeCheck.eFatigue;
                case ConnectionHeaderData.AnalysisCheckType.eFireResistance:
                    return ConnectionAnalysisTypeCheck.eFireResistance;
                case ConnectionHeaderData.AnalysisCheckType.eHorizontalTying:
                    return ConnectionAnalysisTypeCheck.eHorizontalTying;
                case ConnectionHeaderData.AnalysisCheckType.eTotalCapacityLoadLevels:
                    return ConnectionAnalysisTypeCheck.eTotalCapacityLoadLevels;
                default:
                    return ConnectionAnalysisTypeCheck.eTotalCapacityLoadLevels;
            }
        }
    }
}
