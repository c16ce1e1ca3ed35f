using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace PrideZa.Common.HttpCorrelationId
{
	/// <summary>
	/// The correlation id of an HTTP request: a header by which the request and its handling on
	/// the server can be found in both logs.
	/// </summary>
	public static class HttpCorrelationIdExtensions
	{
		public const string CorrelationIdHeader = "X-Correlation-ID";

		/// <summary>Sets a new unique correlation id on the request, in place of any before.</summary>
		public static void EnrichWithUniqueCorrelationId(this HttpRequestMessage request)
		{
			request.Headers.Remove(CorrelationIdHeader);
			request.Headers.Add(CorrelationIdHeader, Guid.NewGuid().ToString());
		}

		/// <summary>The correlation id of the request; null when it has none.</summary>
		public static string GetCorrelationId(this HttpRequestMessage request)
		{
			return request.Headers.TryGetValues(CorrelationIdHeader, out var values) ? values.FirstOrDefault() : null;
		}

		/// <summary>
		/// Throws an HttpRequestException naming the status, the correlation id of the request and
		/// the body of the answer, when the answer is not a success.
		/// </summary>
		public static async Task EnsureSuccessStatusCodeEnrichedWithCorrelationId(this HttpResponseMessage response)
		{
			if (response.IsSuccessStatusCode)
			{
				return;
			}
			string body = response.Content != null ? await response.Content.ReadAsStringAsync().ConfigureAwait(false) : string.Empty;
			string correlationId = response.RequestMessage?.GetCorrelationId();
			throw new HttpRequestException($"Response status code does not indicate success: {(int)response.StatusCode} ({response.ReasonPhrase}), correlation id '{correlationId}': {body}");
		}
	}
}
