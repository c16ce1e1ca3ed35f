namespace PrideZa.AdvanceSteelBIMApiLinkPlugin.UserData
{
	enum GlobalAxesOrientation
	{
		/// <summary>
		/// ZUp is zero, so an unset value defaults to it.
		/// </summary>
		ZUp,   // +Z is up direction
		ZDown  // +Z is down direction
	}
}
