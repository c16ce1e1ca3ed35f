using Newtonsoft.Json;
using System;

namespace DraneNia.ThirdParty.SDK.Models.Commands
{
    /// <summary>
    /// ApiBase.
    /// </summary>
    /// <seealso cref="IApiBase" />
    public abstract class ApiBase : IApiBase
    {
        protected ApiBase()
        { }

        /// <summary>
        /// Gets the time stamp.
        /// </summary>
        [JsonProperty("time-stamp")]
        public string TimeStamp { get; private set; } = DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss.fff");
    }
}
