/*
 * API version strings; Versions drives the Swagger documents and endpoints.
 */
namespace PrideZa.RcsRestApi
{
	public static class Constants
	{
		public const string API_VERSION_V1 = "1.0";

		public static readonly string[] Versions = [API_VERSION_V1];
	}
}
