using System.Collections.Generic;
using System.Threading.Tasks;
using PrideZa.AppErrorHandler.Entities;
using PrideZa.Diagnostics;
using PrideZa.SupportCenterConnector;

namespace PrideZa.AppErrorHandler.Interfaces
{
    /// <summary>
    /// Client of the cloud troubleshooting service: the state of a reported failure (by its Sentry
    /// id) and the support center page of a failure.
    /// </summary>
    public interface ICloudTroubleshootingApiService
    {
        Task<TroubleshootingReturnEntity> QueryErrorStatusAsync(CloudTroubleshootingErrorStatusApiParameters parameters, LogLevel loggingSeverity);

        Task<string> QuerySupportCenterUrlAsync(List<SupportCenterTag> tags, string exceptionType, string exceptionMessage);
    }
}
