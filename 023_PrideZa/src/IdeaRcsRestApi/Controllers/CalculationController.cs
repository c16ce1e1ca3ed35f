/*
 * Serves the calculation and result endpoints of a cached project through its IRcsController.
 * Calculate works in two passes: it first calculates the chosen sections one at a time, then reads
 * each section's result and flattens its overall checks into an overview. After each section it
 * broadcasts progress to every ProgressHub client. GetResults reads each requested section's
 * result and attaches the non-conformity issues found anywhere inside it, fetched once per
 * distinct id. Both endpoints run their work inside the base class's ExecuteWithLog wrappers.
 */
namespace IdeaRcsRestApi.Controllers
{
	using SyneLin.OpenModel.Geometry2D;
	using PrideZa.Api.RCS;
	using PrideZa.Api.RCS.Model;
	using PrideZa.Diagnostics;
	using PrideZa.RcsRestApi.Controllers;
	using PrideZa.RcsRestApi.Services;
	using Microsoft.AspNetCore.Http;
	using Microsoft.AspNetCore.Http.Json;
	using Microsoft.AspNetCore.Localization;
	using Microsoft.AspNetCore.Mvc;
	using Microsoft.AspNetCore.SignalR;
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.Linq;
	using System.Reflection.Metadata;
	using System.Threading;
	using System.Threading.Tasks;
	using SyneLin.OpenModel.Concrete.CheckResult;
	using SyneLin.OpenModel.Message;
	using Sentry;

	[ApiController]
	public class CalculationController : BaseRcsController
	{
		/// <summary>
		/// Used by notifyProgress to push messages to all connected clients, not only to the caller
		/// of the request.
		/// </summary>
		private readonly IHubContext<ProgressHub> hubContext;

		/// <summary>
		/// Set by CalculateProjectAsync on every run. When a filter applies, it is a deferred Where
		/// query, so each Count() and ElementAt(i) below runs the filter over the summary again.
		/// </summary>
		private IEnumerable<RcsSection> projectSections { get; set; } = Enumerable.Empty<RcsSection>();

		public CalculationController(IIdeaLogger logger, IRcsProjectCache cache, IHubContext<ProgressHub> progressHub)
				: base(logger, cache)
		{
			this.hubContext = progressHub;
		}

		[MapToApiVersion("1.0")]
		[HttpPost("projects/{projectId}/calculate", Name = "Calculate")]
		[Produces("application/json")]
		public async Task<ActionResult<IList<RcsSectionResultOverview>>> Calculate([FromRoute] Guid projectId, [FromBody] RcsCalculationParameters parameters, CancellationToken token)
		{
			// The request's token goes to CalculateProjectAsync, which checks it between sections
			// and returns whatever list it holds at that point.
			ActionResult<IList<RcsSectionResultOverview>> response = await ExecuteWithLogAsync(async () =>
			{
				IList<RcsSectionResultOverview> list = await CalculateProjectAsync(projectId, parameters, token);
				return list;
			});

			return response;
		}

		/// <summary>
		/// The sections are calculated in the first loop and read back in the second. Progress goes
		/// from 0 to 100 once per loop. Completion and failure are logged with the elapsed
		/// milliseconds, and the exception is rethrown after logging.
		/// </summary>
		private async Task<IList<RcsSectionResultOverview>> CalculateProjectAsync(Guid projectId, RcsCalculationParameters parameters, CancellationToken token)
		{
			IRcsController controller = cache.GetController(projectId);
			List<RcsSectionResultOverview> result = [];
			ideaLogger.LogDebug($"LongCalculation called with project {projectId}");
			await notifyProgress("Progress: Calculation process started.", 0, token);
			RcsProjectSummary summary = controller.GetProjectSummary();
			// An empty Sections list means every section of the project. Otherwise only summary
			// sections whose Id is listed are kept, in summary order, and unknown ids drop out
			// silently. For example, summary ids [1,2,3] with a request of [3,9] give [3].
			projectSections = !parameters.Sections.Any()
				? summary.Sections
				: summary.Sections.Where(x => parameters.Sections.Contains(x.Id));
			Stopwatch sw = Stopwatch.StartNew();
			try
			{
				await notifyProgress("Progress: Project opened.", 0, token);
				ideaLogger.LogDebug(string.Format($"Project was opened for calculation of {projectSections.Count()} sections"));
				await notifyProgress($"Section calculation started for {projectSections.Count()}", 0, token);
				for (int i = 0; i < projectSections.Count(); i++)
				{
					// Each section is calculated on its own with a one-element id array, so
					// progress can be reported per section.
					int[] sectionsId = [projectSections.ElementAt(i).Id];
					bool verifyResult = controller.Calculate(sectionsId);
					// Percentage after section i+1 of n, rounded to the nearest integer. With 3
					// sections this gives 33.33→33, 66.67→67 and 100.
					double steelJointCalculationIterationProgress = (i + 1) / (double)projectSections.Count() * 100.0;
					await notifyProgress($"Progress: {i + 1}/{projectSections.Count()} sections calculated.", (int)Math.Round(steelJointCalculationIterationProgress), token);
					// Cancellation is only noticed after a section finishes and its progress is
					// sent. During this first pass the returned list is still empty.
					if (token.IsCancellationRequested)
					{
						return result;
					}
				}

				for (int i = 0; i < projectSections.Count(); i++)
				{
					int sectionID = projectSections.ElementAt(i).Id;
					// First() throws if no result comes back. The catch below then logs "Failed"
					// and rethrows.
					SectionConcreteCheckResult sectionResult = controller.GetResultOnSections(token, [sectionID]).First();
					List<ConcreteCheckResultOverallItem> overallChecks = new List<ConcreteCheckResultOverallItem>();
					// The overall checks of all extreme results are concatenated in their existing
					// order into one flat list per section.
					sectionResult.ExtremeResults.ForEach(ex => overallChecks.AddRange(ex.Overall.Checks));
					result.Add(new RcsSectionResultOverview()
					{
						SectionId = sectionID,
						OverallItems = overallChecks
					});
					// The second pass restarts the percentage from 0, so clients see one 0–100 run
					// for calculation and another for conversion.
					double steelJointConversionIterationProgress = (i + 1) / (double)projectSections.Count() * 100.0;
					await notifyProgress($"Progress: {i + 1}/{projectSections.Count()} sections converted.", (int)Math.Round(steelJointConversionIterationProgress), token);
					// On cancellation the overviews built so far are returned, without the "OK"
					// log entry or the final 100% message.
					if (token.IsCancellationRequested)
					{
						return result;
					}
				}

				sw.Stop();

				ideaLogger.LogInformation("{Action} {ProjectId} {SectionCount} {Result} {Duration}",
					"CalculateProjectAsync",
					projectId,
					projectSections.Count(),
					"OK",
					sw.ElapsedMilliseconds);
				await notifyProgress("Process complete.", 100, token);

				return result;
			}
			catch (Exception)
			{
				sw.Stop();
				ideaLogger.LogInformation("{Action} {ProjectId} {SectionCount} {Result} {Duration}",
					"CalculateProjectAsync",
					projectId,
					projectSections.Count(),
					"Failed",
					sw.ElapsedMilliseconds);
				// A bare throw keeps the original stack trace after the failure has been logged.
				throw;
			}
		}

		[MapToApiVersion("1.0")]
		[HttpPost("projects/{projectId}/get-results", Name = "GetResults")]
		[Produces("application/json")]
		public ActionResult<List<RcsSectionResultDetailed>> GetResults([FromRoute] Guid projectId, [FromBody] RcsResultParameters parameters, CancellationToken token)
		{
			// An empty Sections list gets a 400 response before any project lookup is made.
			if (parameters.Sections.Any())
			{
				ActionResult<List<RcsSectionResultDetailed>> response = ExecuteWithLog(() =>
				{
					IRcsController controller = cache.GetController(projectId);

					List<RcsSectionResultDetailed> result = [];
					foreach (int sectionId in parameters.Sections)
					{
						// Sections are read one by one in request order, so a repeated id yields a
						// repeated entry.
						SectionConcreteCheckResult sectionResult = controller.GetResultOnSections(token, [sectionId]).First();
						result.Add(GetDetailedResult(controller, sectionResult));
					}

					return result;
				});

				return response;
			}

			return BadRequest("Please specify section ids.");
		}

		/// <summary>
		/// Walks extreme results, then check results, then individual checks. It collects distinct
		/// non-conformity GUIDs in first-seen order, and then fetches one issue per id into Issues.
		/// </summary>
		private RcsSectionResultDetailed GetDetailedResult(IRcsController controller, SectionConcreteCheckResult sectionResult)
		{
			List<Guid> nonConformityIds = [];

			// collect nc wherever it is
			RcsSectionResultDetailed result = new RcsSectionResultDetailed()
			{
				Id = sectionResult.SectionId,
				SectionResult = sectionResult
			};

			List<NonConformityIssue> nonConformityIssues = [];
			foreach (ConcreteCheckResults concreteCheckResults in sectionResult.ExtremeResults)
			{
				foreach (ConcreteCheckResult concreteCheckResult in concreteCheckResults.CheckResults)
				{
					foreach (ConcreteCheckResultBase concreteCheckResultBase in concreteCheckResult.CheckResults)
					{
						concreteCheckResultBase.NonConformities.ForEach(nc =>
						{
							// This dedupe makes an issue shared by several checks appear only
							// once; List.Contains is a linear scan.
							if (!nonConformityIds.Contains(nc.Guid))
							{
								nonConformityIds.Add(nc.Guid);
							}
						});
					}
				}
			}

			nonConformityIds.ForEach(id =>
			{
				// The lookup uses CancellationToken.None, so it cannot be cancelled by the
				// request. First() throws if the lookup returns nothing for an id.
				NonConformityIssue? concreteCheckResult = controller.GetNonConformityIssues(CancellationToken.None, [id]).First();
				nonConformityIssues.Add(concreteCheckResult);
			});

			result.Issues = nonConformityIssues;
			return result;
		}

		/// <summary>
		/// Logs the message at debug level, then sends it with the integer percentage under the
		/// method name "ReceiveProgressUpdate", which clients must subscribe to.
		/// </summary>
		private async Task notifyProgress(string notification, int progress, CancellationToken token)
		{
			ideaLogger.LogDebug(notification);
			// Broadcast the progress update to all connected clients
			await hubContext.Clients.All.SendAsync("ReceiveProgressUpdate", notification, progress, token);
        }
	}
}
