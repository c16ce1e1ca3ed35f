namespace PrideZa.SharedSettings.UI.Models
{
	/// <summary>
	/// The applications a code option or a tree section is shown for.
	/// </summary>
	public static class StringApplications
	{
		public const string Connection = "Connection";

		public const string Member = "Member";

		public const string Detail = "Detail";
	}
}
