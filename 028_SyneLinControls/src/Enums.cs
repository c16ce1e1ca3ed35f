namespace SyneLin.Controls
{
	/// <summary>
	/// Type of images for dialog
	/// </summary>
	public enum MessageDesign
	{
		/// <summary>
		/// Information type of dialog
		/// </summary>
		Info,
		/// <summary>
		/// Error dialog type
		/// </summary>
		Error,
		/// <summary>
		/// Warning type of dialog
		/// </summary>
		Warning,
		/// <summary>
		/// Recycle type of dialog
		/// </summary>
		Recycle,
		/// <summary>
		/// Help type of dialog
		/// </summary>
		Help,
		/// <summary>
		/// Confirmation type of dialog
		/// </summary>
		Confirm,
		/// <summary>
		/// Waiting type of dialog
		/// </summary>
		Wait,
		/// <summary>
		/// Question type of dialog
		/// </summary>
		Question
	}

	/// <summary>
	/// Available button types
	/// </summary>
	public enum MessageButtons
	{
		/// <summary>
		/// No buttons
		/// </summary>
		Nothing,
		/// <summary>
		/// option 
		/// </summary>
		OK,
		/// <summary>
		/// option 
		/// </summary>
		Cancel,
		/// <summary>
		/// option 
		/// </summary>
		OK_Cancel,
		/// <summary>
		/// option 
		/// </summary>
		Yes_No,
		/// <summary>
		/// option 
		/// </summary>
		Yes_No_Cancel,
		/// <summary>
		/// option 
		/// </summary>
		OK_Details
	}

	/// <summary>
	/// Input type of dialog
	/// </summary>
	public enum MessageInputType
	{
		/// <summary>
		/// option 
		/// </summary>
		TextBlock,
		/// <summary>
		/// option 
		/// </summary>
		TextBox,
		/// <summary>
		/// Option
		/// </summary>
		ComboBox
	}
}
