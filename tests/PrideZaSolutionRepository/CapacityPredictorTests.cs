using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using PrideZa.ConDesignProposer.Common.Exceptions;
using PrideZa.ConDesignProposer.Common.Models;
using PrideZa.SolutionRepository;
using Xunit;

namespace Tests.PrideZaSolutionRepository
{
	/// <summary>
	/// The capacity prediction of 026's client: the parameters posted as JSON, the results read, and
	/// the answer of an endpoint taken out of service.
	/// </summary>
	public class CapacityPredictorTests
	{
		private class Service : HttpMessageHandler
		{
			public HttpStatusCode Status = HttpStatusCode.OK;
			public string Answer;
			public List<string> Requests = new List<string>();

			protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
			{
				Requests.Add(request.Method + " " + request.RequestUri.PathAndQuery + " " + (request.Content == null ? "" : await request.Content.ReadAsStringAsync()));
				return new HttpResponseMessage(Status) { Content = new StringContent(Answer ?? "", Encoding.UTF8, "application/json"), RequestMessage = request };
			}
		}

		[Fact]
		public async Task PredictionIsPostedAndAnEndpointOutOfServiceIsReported()
		{
			var service = new Service { Answer = "[{\"AllConditionsValid\":true,\"UserLoadCoefCapacity\":1.25,\"Conditions\":[{\"Expression\":\"tp > 10\",\"Valid\":true}]}]" };
			var predictor = new CapacityPredictorMachineLearningService(new HttpClient(service) { BaseAddress = new Uri("http://127.0.0.1:1/") });
			await predictor.Init("endplate", CancellationToken.None);
			PredictionResultsDals results = await predictor.Predict(new PredictorParametersDal { TemplateName = "endplate", Samples = new List<Sample>() }, CancellationToken.None);

			PredictionResultsDal result = Assert.Single(results);
			Assert.Equal(1.25, result.UserLoadCoefCapacity);
			Assert.True(Assert.Single(result.Conditions).Valid);
			Assert.Equal("GET /api/1.0/init?modelName=endplate ", service.Requests[0]);
			Assert.StartsWith("POST /api/2.0/predict {\"TemplateUuid\":null,\"TemplateName\":\"endplate\"", service.Requests[1]);

			service.Status = HttpStatusCode.Gone;
			service.Answer = "";
			var gone = await Assert.ThrowsAsync<PredictorEndpointEndOfLifeException>(() => predictor.Predict(new PredictorParametersDal(), CancellationToken.None));
			Assert.Contains("no longer in this version", gone.Message);
			service.Status = HttpStatusCode.InternalServerError;
			await Assert.ThrowsAsync<HttpRequestException>(() => predictor.Predict(new PredictorParametersDal(), CancellationToken.None));
		}
	}
}
