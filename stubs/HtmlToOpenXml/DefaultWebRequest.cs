// Stand-in for HtmlToOpenXml.IO.DefaultWebRequest of the HtmlToOpenXml library (not served by
// any registry): only what the report converter (005) sets.
using System;

namespace HtmlToOpenXml.IO
{
    /// <summary>
    /// Where the converter fetches resources from.
    /// </summary>
    public interface IWebRequest
    {
        /// <summary>
        /// Base that relative image sources are resolved against; null leaves them unresolved.
        /// </summary>
        Uri BaseImageUrl { get; set; }
    }

    public class DefaultWebRequest : IWebRequest
    {
        public Uri BaseImageUrl { get; set; }
    }
}
