namespace PrideZa.PropertyGrid.Types
{
	/// <summary>
	/// A picture chosen for a property (the customer's logo), as the bytes of its image file.
	/// </summary>
	public class ImageSelectionPropertyValue
	{
		public byte[] ImageBytesBase64 { get; set; }
	}
}
