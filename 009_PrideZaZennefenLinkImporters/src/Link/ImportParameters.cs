namespace PrideZa.ZennefenLink.UserData
{
	/// <summary>Local axes of the results, as the user chose them for the import.</summary>
	public enum AppLocalAxesOrientation
	{
		YLeftZTop,
		YRightZBottom,
	}

	/// <summary>The user's settings of the import (the link's user data).</summary>
	public class ImportParameters
	{
		public AppLocalAxesOrientation LocalAxesOrientation { get; set; }
	}
}
