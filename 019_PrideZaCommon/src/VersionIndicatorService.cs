/*
 * Asks the version service whether an update exists for the running assembly version. It uses the
 * typed HttpClient whose base address and handlers are configured in ServiceCollectionExtensions.
 */
using PrideZa.Common.HttpCorrelationId;
using PrideZa.Diagnostics;
using Newtonsoft.Json.Linq;
using System;
using System.Net.Http;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;

namespace PrideZa.Common
{
    internal class VersionIndicatorService : IVersionIndicatorService
    {
        private readonly static IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("common.version.service");
        private readonly HttpClient versionServiceClient;

        public object TextTools { get; private set; }

        public VersionIndicatorService(HttpClient versionServiceClient)
        {
            this.versionServiceClient = versionServiceClient;
        }

        public async Task<bool> IsNewVersionAvailableAsync(CancellationToken cancellationToken = default)
        {
            ideaLogger.LogInformation($"Check if new version of the application is available.");
            var formatedVersion = PrideZa.Diagnostics.TextTools.FormatData(Assembly.GetExecutingAssembly().GetName().Version);
            var response = await versionServiceClient.GetAsync($"/api/1.0/version/pridezaexe/{formatedVersion}", cancellationToken);
            // A non-success status ends the check with an exception from this extension before the
            // body is read.
            await response.EnsureSuccessStatusCodeEnrichedWithCorrelationId();
            var responseString = await response.Content.ReadAsStringAsync();
            ideaLogger.LogDebug($"Response from server: {responseString}.");
            // Only a "status" value of exactly "updateAvailable" gives true; any other string,
            // such as "upToDate", gives false. The comparison is case-sensitive.
            return JObject.Parse(responseString)["status"]!.Value<string>() == "updateAvailable";
        }
    }
}
