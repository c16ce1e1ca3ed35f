namespace DotNetKit
{
	/// <summary>
	/// What the launcher knows of the signed-in user after the licences were set up for them.
	/// </summary>
	public class TeklaLauncherUserData
	{
	}
}
