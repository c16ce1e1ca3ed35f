namespace PrideZa.AppErrorHandler
{
    using PrideZa.AppErrorHandler.Interfaces;
    using PrideZa.Diagnostics;
    using PrideZa.SupportCenterConnector;
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    /// <summary>Helper method extensions for the Troubleshooting service client.</summary>
    public static class ICloudTroubleshootingApiServiceExtensions
    {
        private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("apperr.trbls.client.ext");

        /// <summary>Gets the support center URL based on the list of support center tags using the Troubleshooting service.</summary>
        /// <param name="cloudTroubleshootingApiService">The <see cref="ICloudTroubleshootingApiService"/> instance to extending.</param>
        /// <param name="tags">The collection of support center tags.</param>
        /// <param name="exceptionType">Type of the exception.</param>
        /// <param name="exceptionMessage">The exception message.</param>
        /// <param name="supportCenterUrlProvider">A support center URL provider for URL generation fallback if Troubleshooting service HTTP GET fails.</param>
        /// <returns>The support center URL string.</returns>
        public static async Task<string> GetSupportCenterUrlFromTroubleshootingServiceAsync(
            this ICloudTroubleshootingApiService cloudTroubleshootingApiService,
            List<SupportCenterTag> tags,
            string exceptionType,
            string exceptionMessage,
            ISupportCenterUrlProvider supportCenterUrlProvider)
        {
            string supportCenterUrl = null;
            try
            {
                // Any exception from the service is caught, including network failures and
                // timeouts. The URL is then built locally from the same tags and exception
                // details.
                supportCenterUrl = await cloudTroubleshootingApiService.QuerySupportCenterUrlAsync(tags, exceptionType, exceptionMessage);
            }
            catch (Exception e)
            {
                ideaLogger.LogDebug("Troubleshooting service get URL request failed for {ExceptionType}: '{ExceptionMessage}'", e, exceptionType, exceptionMessage);
                // This fallback call is not guarded, so an exception from the URL provider
                // propagates to the caller.
                supportCenterUrl = supportCenterUrlProvider.ConvertTagsToUrl(UrlConversionMode.Desktop, tags, exceptionType, exceptionMessage);
                ideaLogger.LogDebug("Locally generated Support center URL '{SupportCenterUrl}'", supportCenterUrl);
            }

            // When the service call succeeds, its value is returned as is, including null.
            return supportCenterUrl;
        }
    }
}
