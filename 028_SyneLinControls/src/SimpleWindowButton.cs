namespace SyneLin.Controls
{
	/// <summary>
	/// Buttons desing for simple dialog
	/// </summary>
	public enum SimpleWindowButton
	{
		/// <summary>
		/// Each value names the buttons shown: OK, OK and Cancel, or Yes and No.
		/// </summary>
		OK,
		OKCancel,
		YesNo
	}
}
