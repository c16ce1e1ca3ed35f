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
    public class DesignMemberController : BaseRcsController
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public DesignMemberController(IIdeaLogger logger, IRcsProjectCache cache)
          : base(logger, cache)
        {
        }

        /// <summary>
        /// Get members in the project.
        /// </summary>
        /// <param name="projectId">Id of the project</param>        
        /// <response code="400">A parameter has an incorrect value.</response>
        [MapToApiVersion("1.0")]
        [Route("projects/{projectId}/design-members", Name = "Members")]
        [HttpGet]
        [Produces("application/json")]
        public ActionResult<List<RcsCheckMember>> ProjectMembers([FromRoute] Guid projectId, CancellationToken token)
        {
            return ExecuteWithLog(() =>
            {                                          
                var controller = cache.GetController(projectId);
                // The summary is requested for check members only, and only that list is returned.
                RcsProjectSummary projectSummary = controller.GetProjectSummary(RcsProjectEnum.RcsCheckMember);
                return projectSummary.CheckMembers;
            });
        }
    }
}
