/*
 * Lists and updates the sections of a cached project. Each endpoint looks up the project's
 * IRcsController in the cache inside the base class's logging wrappers and returns what the
 * controller gives back.
 */
namespace IdeaRcsRestApi.Controllers
{
	using SyneLin.OpenModel.Connection;
	using PrideZa.Api.RCS;
	using PrideZa.Api.RCS.Model;
	using PrideZa.Diagnostics;
	using PrideZa.RcsRestApi.Controllers;
	using PrideZa.RcsRestApi.Services;
	using Microsoft.AspNetCore.Mvc;
	using System;
	using System.Collections.Generic;
	using System.Threading;
	using System.Threading.Tasks;

	[ApiController]
	public class SectionController : BaseRcsController
	{
		public SectionController(IIdeaLogger logger, IRcsProjectCache cache)
				: base(logger, cache)
		{
		}

		[MapToApiVersion("1.0")]
		[HttpGet("projects/{projectId}/sections", Name = "Sections")]
		[Produces("application/json")]
		public ActionResult<List<RcsSection>> ProjectSections([FromRoute] Guid projectId, CancellationToken token)
		{
			return ExecuteWithLog(() =>
			{
				// The list comes straight from the project summary, in the controller's order.
				IRcsController controller = cache.GetController(projectId);
				RcsProjectSummary summary = controller.GetProjectSummary();
				return summary.Sections;
			});
		}

		[MapToApiVersion("1.0")]
		[HttpPut("projects/{projectId}/sections", Name = "UpdateSection")]
		[Produces("application/json")]
		public async Task<ActionResult<RcsSection>> UpdateSectionAsync([FromRoute] Guid projectId, RcsSection sectionModel, CancellationToken token)
		{
			ActionResult<RcsSection> response = await ExecuteWithLogAsync(async () =>
			{
				// This endpoint uses the cache's asynchronous lookup, while the listing uses the
				// synchronous GetController.
				IRcsController controller = await cache.GetControllerAsync(projectId);
				// The section returned by UpdateSection is what the client receives, not the model
				// it sent.
				var section = controller.UpdateSection(sectionModel);
				return section;
			});

			return response;
		}
	}
}
