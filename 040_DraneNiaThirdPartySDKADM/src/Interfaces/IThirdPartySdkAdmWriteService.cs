using DraneNia.ThirdParty.SDK.ADM.Models;
using ModelExchanger.AnalysisDataModel.Models;

namespace DraneNia.ThirdParty.SDK.ADM.Interfaces
{
    using AnalysisModel = global::ModelExchanger.AnalysisDataModel.Models.AnalysisModel;

    public interface IThirdPartySdkAdmWriteService
    {
        bool Write(AnalysisModel analyisModel, string tempFolder, ThirdPartySdkAdmConfiguration configuration);

        bool WriteSelection(AnalysisModel analysisModel, string tempFolder, ThirdPartySdkAdmConfiguration configuration);
    }
}
