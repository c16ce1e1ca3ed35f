/*
 * Keeps the load category only for load groups of type Variable and returns null for every other
 * group type.
 */
using CSInfrastructure;
using ModelExchanger.AnalysisDataModel.Enums;

namespace ModelExchanger.Tortetra.Conversion.Implementation.Converters.Load
{
    public class SenStructuralLoadGroupToCoreConverter
    {
        /// <param name="loadGroupType"></param>
        /// <param name="loadCore"></param>
        /// <returns></returns>
        public FlexibleEnum<AnalysisDataModel.Enums.Load> CheckLoad(LoadGroupType loadGroupType, FlexibleEnum<AnalysisDataModel.Enums.Load> loadCore)
        {
            if (loadGroupType != LoadGroupType.Variable)
            {
                return null;
            }

            return loadCore;
        }
    }
}
