namespace PrideZa.Common.Proxy
{
	/// <summary>
	/// The proxy the application's HTTP clients go through.
	/// </summary>
	public interface IIdeaProxyConfigurationOptions
	{
		/// <summary>Whether setting a value writes it to the log.</summary>
		bool SetLoggingActive { get; set; }

		bool UseProxy { get; set; }

		string ProxyUrl { get; set; }

		int ProxyPort { get; set; }

		string ProxyUsername { get; set; }

		string ProxyPassword { get; set; }
	}
}
