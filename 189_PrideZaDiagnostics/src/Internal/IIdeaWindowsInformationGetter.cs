namespace PrideZa.Diagnostics.Internal
{
	/// <summary>
	/// Reads facts about the machine and the user that go with each report.
	/// </summary>
	public interface IIdeaWindowsInformationGetter
	{
		string GetUserName();

		string GetMachineName();

		string GetOperatingSystem();
	}
}
