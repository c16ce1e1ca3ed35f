/*
 * Pairs an identifier with a URL. The parameterless constructor leaves both at their defaults.
 */
using System;

namespace PrideZa.ConDesignProposer.Common
{
    public class PreSignedUrl
    {
        public PreSignedUrl() { }
        
        public PreSignedUrl(Guid id, string url)
        {
            Id = id;
            Url = url;
        }

        public Guid Id { get; set; }
        public string Url { get; set; }
    }
}
