namespace PrideZa.Diagnostics.Internal
{
	/// <summary>
	/// Gives the id of the licence the application runs under, sent with each Sentry event.
	/// </summary>
	public interface ILicenseIdGetter
	{
		string GetLicenseId();
	}
}
