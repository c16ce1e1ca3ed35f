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
    public class CrossSectionController : BaseRcsController
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CrossSectionController(IIdeaLogger logger, IRcsProjectCache cache)
          : base(logger, cache)
        {
        }

        /// <summary>
        /// Get reinforced cross-sections in the project.
        /// </summary>
        /// <param name="projectId">Id of the project</param>        
        /// <response code="400">A parameter has an incorrect value.</response>
        [MapToApiVersion("1.0")]
        [Route("projects/{projectId}/cross-sections/reinforced-cross-sections", Name = "ReinforcedCrossSections")]
        [HttpGet]
        [Produces("application/json")]
        public ActionResult<List<RcsReinforcedCrossSection>> ProjectReinforcedCrossSections([FromRoute] Guid projectId, CancellationToken token)
        {
            // apiMethodName is filled by CallerMemberName, so the logged name is this action's
            // name.
            return ExecuteWithLog(() =>
            {                                          
                var controller = cache.GetController(projectId);
                // Only the reinforced cross-section part of the summary is requested, and only
                // that list is returned.
                RcsProjectSummary projectSummary = controller.GetProjectSummary(RcsProjectEnum.RcsReinforcedCrossSection);
                // Returned as is; a null list comes back as a 200 with a null body.
                return projectSummary.ReinforcedCrossSections;
            });
        }

        /// <summary>
        /// Import reinforced cross-sections in the project.
        /// </summary>
        /// <param name="projectId">Id of the project</param>        
        /// <param name="importData">Import settings</param>        
        /// <response code="400">A parameter has an incorrect value.</response>
        [MapToApiVersion("1.0")]
        [Route("projects/{projectId}/cross-sections/import-reinforced-cross-section", Name = "ImportReinforcedCrossSection")]
        [HttpPost]
        [Produces("application/json")]
        public async Task<ActionResult<RcsReinforcedCrossSection>> ImportReinforcedCrossSectionAsync([FromRoute] Guid projectId,
                                                                                    [FromBody] RcsReinforcedCrossSectionImportData importData,
                                                                                    CancellationToken token)
        {
            // The lambda's caller name is not this method, so apiMethodName comes from
            // ImportReinforcedCrossSectionAsync via CallerMemberName at this call.
            ActionResult<RcsReinforcedCrossSection> apiResult = await ExecuteWithLogAsync(async () => 
            {
                IRcsController controller = await cache.GetControllerAsync(projectId);
                // A null importData throws here and is reported as 400 by ExecuteWithLogAsync.
                var rCrossSection = controller.ImportReinforcedCrossSection(importData.Setting, importData.Template);
                return rCrossSection;
            });
            return apiResult;
        }
    }
}
