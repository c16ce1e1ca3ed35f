using DraneNia.ThirdParty.SDK.ADM.Models;
using DraneNia.ThirdParty.SDK.Models.Configuration;
using ModelExchanger.AnalysisDataModel.Models;

namespace DraneNia.ThirdParty.SDK.ADM.Interfaces
{
    using AnalysisModel = global::ModelExchanger.AnalysisDataModel.Models.AnalysisModel;

    public interface IThirdPartySdkAdmReadService
    {
        AnalysisModel Read(ApiCommunicatorSettings thirdPartySdkConfigation, ThirdPartySdkAdmConfiguration configuration);

        AnalysisModel ReadSelection(ApiCommunicatorSettings thirdPartySdkConfiguration, ThirdPartySdkAdmConfiguration configuration);
    }
}
