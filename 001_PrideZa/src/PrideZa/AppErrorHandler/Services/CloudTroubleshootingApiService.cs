/*
 * Fetches troubleshooting data from a cloud service over HTTP: the status of an error report
 * identified by its Sentry ID, and a Support Center link built from tags and exception details.
 * Both queries send GET requests with relative URIs, so the injected HttpClient needs a
 * BaseAddress to resolve them against. Both run through one Polly wrapper built in the
 * constructor, which retries only 404 failures and limits each attempt with a timeout; other HTTP
 * errors and timeouts reach the caller.
 */
using PrideZa.AppErrorHandler.Entities;
using PrideZa.AppErrorHandler.Interfaces;
using PrideZa.Diagnostics;
using PrideZa.SupportCenterConnector;
using Polly;
using Sentry;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;

namespace PrideZa.AppErrorHandler.Services
{
    public class CloudTroubleshootingApiService : ICloudTroubleshootingApiService
    {
        private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("apperr.trbls.client");
        private readonly HttpClient httpClient;
        private readonly string apiVersion = "1.0";
        private readonly Polly.Wrap.AsyncPolicyWrap wrapper;

        public CloudTroubleshootingApiService(HttpClient httpClient)
        {
            this.httpClient = httpClient;

            // Yields three jittered retry delays starting around three seconds, so a request runs
            // at most four times.
            var backoff = Polly.Contrib.WaitAndRetry.Backoff.DecorrelatedJitterBackoffV2(TimeSpan.FromSeconds(3), 3);
            // Matches the message text of GetStringAsync's failure for a 404 response, in both
            // spellings; any other status, timeout or error is not retried.
            var waitAndRetryPolicy = Policy.Handle<System.Exception>(e =>
                e.Message == "Response status code does not indicate success: 404 (NotFound)."
                || e.Message == "Response status code does not indicate success: 404 (Not Found).")
              .WaitAndRetryAsync(backoff);

            // The pessimistic strategy abandons a hung attempt after 25 seconds even if the HTTP
            // call ignores cancellation, throwing a timeout rejection.
            var timeoutPolicy = Policy.TimeoutAsync(TimeSpan.FromSeconds(25), Polly.Timeout.TimeoutStrategy.Pessimistic);

            // Retry is the outer policy, so the timeout applies to each attempt separately rather
            // than to the whole sequence of retries.
            this.wrapper = Policy.WrapAsync(waitAndRetryPolicy, timeoutPolicy);
        }

        /// <summary>
        /// Sends a GET request to the Cloud Troubleshooting API to get the status of the provided issue. The issue is identified by the SentryId of <paramref name="parameters"/>.
        /// </summary>
        /// <param name="parameters">Request parameters, including the ID of the error report sent to Sentry.io using our Telemetry service</param> 
        public async Task<TroubleshootingReturnEntity> QueryErrorStatusAsync(CloudTroubleshootingErrorStatusApiParameters parameters, LogLevel loggingSeverity)
        {
            if (parameters.SentryId == SentryId.Empty)
            {
                throw new ArgumentException($"{nameof(parameters.SentryId)} is empty");
            }
            // The application name loses all whitespace and is lower-cased for the path, e.g. 'My
            // App' becomes 'myapp', giving
            // api/1.0/Troubleshooting/myapp/?appVersion=...&sentryId=...
            var reqUri = $"api/{apiVersion}/" +
                $"Troubleshooting/{new string(parameters.AppLogger.ApplicationName.ToCharArray().Where(c => !Char.IsWhiteSpace(c)).ToArray()).ToLower() }/?" +
                $"appVersion={parameters.AppVersion}&" +
                $"sentryId={parameters.SentryId}";
            ideaLogger.LogDebug("Getting the status of exception {ExceptionType}: '{ExceptionMessage}' reported with ID {SentryId} and severity {ReportSeverity} in Troubleshooting service via a request to {ReqUri}",
                parameters.Exception.GetNonAggregatedException().GetType().Name, parameters.Exception.GetNonAggregatedException().Message, parameters.SentryId, loggingSeverity, reqUri);
            // HTTP and timeout failures leave the method here directly; only deserialization below
            // is inside the try block.
            var cloudResponseBody = await wrapper.ExecuteAsync(async () =>
            {
                return await httpClient.GetStringAsync(new Uri(reqUri, UriKind.Relative));
            });
            try
            {
                ideaLogger.LogDebug($"Deserializing answer from TroubleShooting service for {nameof(parameters.SentryId)} {{SentryId}}", parameters.SentryId);
                var entity = JsonSerializer.Deserialize<TroubleshootingReturnEntity>(cloudResponseBody);
                if (entity == null)
                {
                    // A body of the JSON literal null deserializes without error, so it is turned
                    // into an exception and callers get either a non-null entity or a throw.
                    throw new Exception("Troubleshooting service response deserialized to null");
                }
                ideaLogger.LogDebug("Obtained issue status {IssueStatus} and fix release version {IssueReleaseVersion} of exception {ExceptionType}: '{ExceptionMessage}' reported with ID {SentryId} and severity {ReportSeverity}",
                entity.Status, entity.ReleaseVersion, parameters.Exception.GetNonAggregatedException().GetType().Name, parameters.Exception.GetNonAggregatedException().Message, parameters.SentryId, loggingSeverity);

                return entity;
            }
            catch (Exception ex)
            {
                // The raw body and URI are logged to diagnose parse failures before the exception
                // is rethrown unchanged.
                ideaLogger.LogDebug($"Parsing of the response \'{{ResponseBody}}\' for {nameof(parameters.SentryId)} {{SentryId}} from {{Uri}} failed", ex, cloudResponseBody, parameters.SentryId, reqUri);
                throw;
            }
        }

        public async Task<string?> QuerySupportCenterUrlAsync(List<SupportCenterTag> tags, string exceptionType, string exceptionMessage)
        {
            if (tags == null || tags.Count == 0)
                throw new ArgumentException("Tags to be used in support centre are null or empty. Couldn't create a support centre link");

            // Each tag becomes an indexed Name/Type pair and every value is URI-escaped; two tags
            // give tags[0].Name=..&tags[0].Type=..&tags[1].Name=..&tags[1].Type=.. followed by
            // exceptionType and exceptionMessage.
            var reqUri = $"api/{apiVersion}/SupportCenter/SupportCenter?" +
                          string.Join("&", tags.Select((tag, index) =>
                              $"tags[{index}].Name={Uri.EscapeDataString(tag.Name)}&" +
                              $"tags[{index}].Type={Uri.EscapeDataString(tag.Type.ToString())}"
                          )) +
                          $"&exceptionType={Uri.EscapeDataString(exceptionType)}" +
                          $"&exceptionMessage={Uri.EscapeDataString(exceptionMessage)}";

            ideaLogger.LogDebug("Getting the Support Center URL via a Troubleshooting service request to {ReqUri}", reqUri);
            // The whole response body is returned as the URL string, without parsing or
            // validation.
            var supportCenterUrl = await wrapper.ExecuteAsync(async () =>
            {
               return await httpClient.GetStringAsync(new Uri(reqUri, UriKind.Relative));
            });

            ideaLogger.LogDebug("Retrived Support Center URL '{SupportCenterUrl}'", supportCenterUrl);
            return supportCenterUrl;
        }
    }
}
