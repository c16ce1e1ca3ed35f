/*
 * Sends prediction parameters as JSON to a remote prediction endpoint through the injected
 * HttpClient and turns the JSON reply into prediction results. Init is a separate call that sends
 * a GET to an init endpoint, with an optional model name.
 */
#nullable enable
using System;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;

using PrideZa.ConDesignProposer.Common;
using PrideZa.ConDesignProposer.Common.Exceptions;
using PrideZa.ConDesignProposer.Common.Models;
using PrideZa.Common.HttpCorrelationId;
using PrideZa.Diagnostics;
using System.Diagnostics;

namespace PrideZa.SolutionRepository
{
	public class CapacityPredictorMachineLearningService: ICapacityPredictorMachineLearningService
	{
		private readonly HttpClient httpClient;
		private readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("con.browser.cloud.client", LoggerCreationOptions.NoEnrichedLogs);

		/// <summary>
		/// The client is used as given, so the relative request paths below resolve against the
		/// base address it was configured with.
		/// </summary>
		public CapacityPredictorMachineLearningService(HttpClient httpClient)
		{
			this.httpClient = httpClient;
		}

		public async Task<PredictionResultsDals> Predict(PredictorParametersDal predictorParameters, CancellationToken cancellationToken)
		{
			StringContent content = new StringContent(
				JsonConvert.SerializeObject(predictorParameters),
				Encoding.UTF8,
				"application/json"
			);

			var stopWatch = Stopwatch.StartNew();
			// With the default completion option, PostAsync returns only after the response body
			// is buffered, so the logged time covers the whole round trip including the body.
			HttpResponseMessage response = await this.httpClient.PostAsync("api/2.0/predict", content, cancellationToken);
			stopWatch.Stop();
			ideaLogger.LogInformation("Predict request finished in {ProxyMLResponse} ms", stopWatch.ElapsedMilliseconds);

			// This check runs before the generic success check because 410 is a non-success code.
			// Without it, 410 would surface as the generic failure instead of the end-of-life
			// exception.
			if (response.StatusCode == HttpStatusCode.Gone)
			{
				string message = await response.Content.ReadAsStringAsync();
				if (string.IsNullOrEmpty(message))
					message = "The endpoint is no longer in this version. Please update your PrideZa application.";
				throw new PredictorEndpointEndOfLifeException(message);
			}

			await response.EnsureSuccessStatusCodeEnrichedWithCorrelationId();

			string contentAsString = await response.Content.ReadAsStringAsync();

			return JsonConvert.DeserializeObject<PredictionResultsDals>(contentAsString)!;
		}

		public async Task Init(string? modelName, CancellationToken cancellationToken)
		{
			// Example: modelName "abc" yields "/api/1.0/init?modelName=abc", and null leaves the
			// plain path.
			string url = "/api/1.0/init";
			if (modelName != null)
				url += "?modelName=" + modelName;

			// The returned response is not inspected, so a non-success status does not raise here.
			await httpClient.GetAsync(url, cancellationToken);
		}
	}
}
