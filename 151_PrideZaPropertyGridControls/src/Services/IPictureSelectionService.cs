namespace PrideZa.PropertyGrid.Controls
{
	/// <summary>
	/// Lets the user pick a picture for the image box control.
	/// </summary>
	public interface IPictureSelectionService
	{
		/// <summary>
		/// The bytes of the chosen image file; null or empty when the user cancelled.
		/// </summary>
		byte[] SelectPicture();
	}
}
