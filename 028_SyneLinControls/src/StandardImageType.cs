namespace SyneLin.Controls
{
	/// <summary>
	/// Available image types for button
	/// </summary>
	public enum StandardImageType
	{
		/// <summary>
		/// Picks the standard image a button shows for its action.
		/// </summary>
		Delete,
		Edit,
		Add
	}
}
