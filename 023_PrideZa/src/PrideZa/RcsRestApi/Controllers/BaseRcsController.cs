using PrideZa.Diagnostics;
using PrideZa.Diagnostics.UserEvents;
using PrideZa.RcsRestApi.Services;
using Microsoft.AspNetCore.Mvc;
using System.Runtime.CompilerServices;

namespace PrideZa.RcsRestApi.Controllers
{
    /// <summary>
    /// Rest API controller for checking services
    /// </summary>        
    [Route("api/{version:apiVersion}")]
    [ApiVersion("1.0")]    
    public class BaseRcsController : ControllerBase
  {
    /// <summary>
    /// Logger
    /// </summary>
    protected readonly IIdeaLogger ideaLogger;
    /// <summary>
    /// Cache of the project within the session
    /// </summary>
    protected readonly IRcsProjectCache cache;

    /// <summary>
    /// Constructor
    /// </summary>
    public BaseRcsController(IIdeaLogger logger, IRcsProjectCache cache)
    {
      this.ideaLogger = logger;
      this.cache = cache;      
    }

        /// <summary>
        /// Execute method and log it to
        /// </summary>
        protected ActionResult<T> ExecuteWithLog<T>(Func<T> execute, [CallerMemberName] string apiMethodName = "")
        {
            // The call event is logged inside try, so a logging failure also turns into 400.
            try
            {
                LogEndpointCallToGA(apiMethodName);                
                T result = execute();
                return Ok(result);
            }
            catch (Exception e)
            {
                ideaLogger.LogDebug("Request failed " + e.Message);
                // Every exception, including an unknown project id, maps to 400 with its message
                // in the body.
                return BadRequest("Request failed " + e.Message);
            }
        }

        /// <summary>
        /// Execute method and log it to
        /// </summary>
        protected async Task<ActionResult<T>> ExecuteWithLogAsync<T>(Func<Task<T>> execute, [CallerMemberName] string apiMethodName = "")
        {
            // The operation scope covers the whole awaited call, so log entries written during
            // execute are grouped under "Type.Method()".
            using (ideaLogger.PushOperation(GetMethodLogName(apiMethodName) + "()"))
            {
                try
                {
                    LogEndpointCallToGA(apiMethodName);
                    T result = await execute();                    
                    return Ok(result);
                }
                catch (Exception e)
                {
                    ideaLogger.LogDebug("Request failed " + e.Message);
                    return BadRequest("Request failed " + e.Message);
                }
            }
        }

        /// <summary>
        /// Execute method and log it to
        /// </summary>
        protected T ExecuteMethodWithLog<T>(Func<T> execute, [CallerMemberName] string apiMethodName = "")
        {            
            using (ideaLogger.PushOperation(GetMethodLogName(apiMethodName) + "()"))
            {
                LogEndpointCallToGA(apiMethodName);
                var result = execute();
                return result;
            }
        }

        /// <summary>
        /// Execute method and log it to
        /// </summary>
        protected async Task<T> ExecuteMethodWithLogAsync<T>(Func<Task<T>> execute, [CallerMemberName] string apiMethodName = "")
        {            
            using (ideaLogger.PushOperation(GetMethodLogName(apiMethodName) + "()"))
            {
                LogEndpointCallToGA(apiMethodName);
                var result = await execute();                
                return result;
            }
        }

        /// <summary>
        /// Create log operation name from Controller and method name
        /// </summary>
        protected string GetMethodLogName([CallerMemberName] string apiMethodName = "")
        {
            // Uses the runtime type, so derived controllers log under their own name, e.g.
            // "CrossSectionController.ProjectMembers".
            string typeName = this.GetType().Name;                
            return typeName + "." + apiMethodName;
        }

        /// <summary>
        /// Saves the api method invoked to GoogleAnalytics
        /// </summary>
        /// <param name="apiMethodName"> Controller.Method </param>
        protected void LogEndpointCallToGA(string apiMethodName)
        {
            ideaLogger.LogEventInformation(new ApiMethodInvokedEvent(GetMethodLogName(apiMethodName)));
        }
    }
}
