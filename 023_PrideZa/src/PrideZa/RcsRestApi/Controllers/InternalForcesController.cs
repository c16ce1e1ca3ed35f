using PrideZa.Api.RCS;
using PrideZa.Api.RCS.Model;
using PrideZa.Diagnostics;
using PrideZa.Diagnostics.UserEvents;
using PrideZa.RcsRestApi.Services;
using Microsoft.AspNetCore.Mvc;

namespace PrideZa.RcsRestApi.Controllers
{
    /// <summary>
    /// Rest API controller for checking services
    /// </summary>        
    [ApiController]    
    public class InternalForcesController : BaseRcsController
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public InternalForcesController(IIdeaLogger logger, IRcsProjectCache cache)
          : base(logger, cache)
        {
        }

        /// <summary>
        /// Get loading in section in the project.
        /// </summary>
        /// <param name="projectId">Id of the project</param>
        /// <param name="sectionId">Id of the section</param>
        [MapToApiVersion("1.0")]
        [Route("projects/{projectId}/sections/{sectionId}/internal-forces", Name = "GetSectionLoading")]
        [HttpGet]
        [Produces("application/json")]
        public async Task<ActionResult<string>> GetLoadingInSectionAsync([FromRoute] Guid projectId, [FromRoute] int sectionId)
        {
            // Failures, including an unknown project or section id, come back as 400 with the
            // exception message.
            ActionResult<string> apiResult = await ExecuteWithLogAsync(async () =>
            {
                IRcsController controller = await cache.GetControllerAsync(projectId);
                // The loading is returned as raw XML text inside a JSON string.
                var loadingXml = controller.GetLoadingInSectionXML(sectionId);
                return loadingXml;
            });
            return apiResult;
        }

        /// <summary>
        /// Set loading in section in the project.
        /// </summary>
        /// <param name="projectId">Id of the project</param>
        /// <param name="sectionId">Id of the section</param>        
        /// <param name="loading">Loading of the section</param>        
        [MapToApiVersion("1.0")]
        [Route("projects/{projectId}/sections/{sectionId}/internal-forces", Name = "SetSectionLoading")]
        [HttpPost]
        [Produces("application/json")]
        public async Task<ActionResult<string>> SetLoadingInSectionAsync([FromRoute] Guid projectId, [FromRoute] int sectionId, [FromBody] RcsSectionLoading loading)
        {
            // This event is logged in addition to the one ExecuteWithLogAsync writes, so each call
            // records two invoked events.
            ideaLogger.LogEventInformation(new ApiMethodInvokedEvent("SetLoadingInSection"));

            ActionResult<string> apiResult = await ExecuteWithLogAsync(async () =>
            {
                IRcsController controller = await cache.GetControllerAsync(projectId);
                // The body's XML is passed through unchanged; a null body throws here and is
                // reported as 400.
                controller.SetLoadingInSectionXML(sectionId, loading.LoadingXml);                                
                return "OK";
            });
            return apiResult;
        }
    }
}
