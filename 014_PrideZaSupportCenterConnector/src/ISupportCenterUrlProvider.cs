using System.Collections.Generic;
using PrideZa.SupportCenterConnector.Exceptions;

namespace PrideZa.SupportCenterConnector
{
    public interface ISupportCenterUrlProvider
    {
        /// <summary>
        /// Gets url of support center for chosen document (includes filtering).
        /// </summary>
        /// <param name="urlConversionMode">Support Center runtime mode.</param>
        /// <param name="tags">List of tags used for filtering.</param>
        /// <param name="exceptionType">The type of exception (as string).</param>
        /// <param name="exceptionMessage">The displayed exception information.</param>
        /// <exception cref="SpecificTagIsNotValidException">Support Center doesn't have another tag combination than Specific if specific tag were chosen.</exception>
        string ConvertTagsToUrl(UrlConversionMode urlConversionMode, List<SupportCenterTag> tags, string exceptionType, string exceptionMessage);

        /// <summary>
        /// Gets default url without filtering.
        /// </summary>
        string GetDefaultSupportCenterUrl();
    }
}
