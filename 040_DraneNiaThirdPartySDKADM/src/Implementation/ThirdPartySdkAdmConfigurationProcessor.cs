using DraneNia.ThirdParty.SDK.ADM.Interfaces;
using DraneNia.ThirdParty.SDK.ADM.Models;
using DraneNia.ThirdParty.SDK.Models.Commands;

namespace DraneNia.ThirdParty.SDK.ADM.Implementation
{
    /// <summary>
    /// Export configuration to request settings: which results to include, and the one-beam
    /// neighbourhood strategy.
    /// </summary>
    internal sealed class ThirdPartySdkAdmConfigurationProcessor : IThirdPartySdkAdmConfigurationProcessor
    {
        public void ApplyConfigurationToApiResultSetting(ApiResultSetting resultSetting, ThirdPartySdkAdmConfiguration configuration)
        {
            var results = configuration.Export.ResultsToInclude;
            resultSetting.IsExportResults = results != ThirdPartySdkAdmResultsExport.None;
            resultSetting.IsExportInternalForces1D = results == ThirdPartySdkAdmResultsExport.All || results == ThirdPartySdkAdmResultsExport.InternalForces1D;
            resultSetting.IsExportInternalForces2DOnEdge = results == ThirdPartySdkAdmResultsExport.All || results == ThirdPartySdkAdmResultsExport.InternalForces2DOnEdge;
        }

        public void ApplyConfigurationToApiExportSetting(ApiExportSetting exportSetting, ThirdPartySdkAdmConfiguration configuration)
        {
            exportSetting.IsOneBeamNeighborhoodStrategy = configuration.Export.ShouldApplyOneBeamNeighborhoodStrategy;
        }
    }
}
