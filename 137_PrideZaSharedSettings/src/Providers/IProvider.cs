namespace PrideZa.SharedSettings.Providers
{
	/// <summary>
	/// A store that is read and written.
	/// </summary>
	public interface IProvider : IReadOnlyProvider, IWriteOnlyProvider
	{
	}
}
