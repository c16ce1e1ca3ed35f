using System;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;

using PrideZa.ConDesignProposer.Common;
using PrideZa.Common.HttpCorrelationId;
using PrideZa.Diagnostics;

namespace PrideZa.SolutionRepository
{
	/// <summary>
	/// Calls the cloud connection library service through the supplied HttpClient, whose base
	/// address (a setting of the program) decides where the relative paths below resolve. Answers
	/// that are not a success throw an HttpRequestException, as the cache expects.
	/// </summary>
	public class ConnectionLibraryCloudClient : IConnectionLibraryCloudClient
	{
		private readonly HttpClient httpClient;
		private readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("con.browser.cloud.client", LoggerCreationOptions.NoEnrichedLogs);

		public ConnectionLibraryCloudClient(HttpClient httpClient)
		{
			this.httpClient = httpClient;
		}

		/// <summary>
		/// True when the service answers its status request with a success; a failed connection
		/// gives false.
		/// </summary>
		public async Task<bool> IsAvailable()
		{
			try
			{
				HttpResponseMessage response = await this.httpClient.GetAsync("api/1.0/ConnectionLibrary/status");
				return response.IsSuccessStatusCode;
			}
			catch (HttpRequestException ex)
			{
				ideaLogger.LogInformation("The connection library service is not available", ex);
				return false;
			}
		}

		public Task<byte[]> GetDesignSetsAsync(CancellationToken cancellationToken)
		{
			return GetBytesAsync("api/1.0/ConnectionLibrary/DesignSets", cancellationToken);
		}

		public Task<byte[]> GetDesignItemsAsync(Guid designSetId, CancellationToken cancellationToken)
		{
			return GetBytesAsync($"api/1.0/ConnectionLibrary/DesignSets/{designSetId}/DesignItems", cancellationToken);
		}

		public Task<byte[]> GetDesignItemPictureAsync(Guid designItemId, CancellationToken cancellationToken)
		{
			return GetBytesAsync($"api/1.0/ConnectionLibrary/DesignItems/{designItemId}/Picture", cancellationToken);
		}

		public Task<byte[]> GetDesignItemTemplateAsync(Guid designItemId, CancellationToken cancellationToken)
		{
			return GetBytesAsync($"api/1.0/ConnectionLibrary/DesignItems/{designItemId}/Template", cancellationToken);
		}

		/// <summary>
		/// Posts the item, its picture and its project (bytes as Base64) as UTF-8 JSON; the service
		/// puts it into the design set of the item, or, when the item names none the service has,
		/// into the user's set of the given type.
		/// </summary>
		public async Task PublishFromDesktop_V9_Async(CdiPublishData publishData, CancellationToken cancellationToken, ConDesignSetType type)
		{
			StringContent content = new StringContent(
				JsonConvert.SerializeObject(publishData),
				Encoding.UTF8,
				"application/json"
			);

			HttpResponseMessage response = await this.httpClient.PostAsync($"api/9.0/ConnectionLibrary/PublishFromDesktop?designSetType={type}", content, cancellationToken);
			await response.EnsureSuccessStatusCodeEnrichedWithCorrelationId();
		}

		private async Task<byte[]> GetBytesAsync(string url, CancellationToken cancellationToken)
		{
			HttpResponseMessage response = await this.httpClient.GetAsync(url, cancellationToken);
			await response.EnsureSuccessStatusCodeEnrichedWithCorrelationId();
			return await response.Content.ReadAsByteArrayAsync();
		}
	}
}
