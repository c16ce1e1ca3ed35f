using DraneNia.ThirdParty.SDK.ADM.Models;
using DraneNia.ThirdParty.SDK.Models.Commands;

namespace DraneNia.ThirdParty.SDK.ADM.Interfaces
{
    /// <summary>
    /// Carries the SDK.ADM configuration over into the settings of a SAF export request.
    /// </summary>
    public interface IThirdPartySdkAdmConfigurationProcessor
    {
        void ApplyConfigurationToApiResultSetting(ApiResultSetting resultSetting, ThirdPartySdkAdmConfiguration configuration);

        void ApplyConfigurationToApiExportSetting(ApiExportSetting exportSetting, ThirdPartySdkAdmConfiguration configuration);
    }
}
