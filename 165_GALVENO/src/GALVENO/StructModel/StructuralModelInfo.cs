/*
 * Records whether the structural model data was converted, along with the conversion message.
 * Callers can read both through the interface, but only code in this assembly can set them.
 */
namespace GALVENO.StructModel;

/// <summary>
/// Implementation of <see cref="IStructuralModelInfo"/> interface.
/// </summary>
internal class StructuralModelInfo : IStructuralModelInfo
{
	/// <summary>
	/// Constructor.
	/// </summary>
	public StructuralModelInfo()
	{
		isConvertedData = false;
		// The message starts as an empty string rather than null, so readers get a non-null value
		// until it is set.
		conversionMessage = string.Empty;
	}

	/// <inheritdoc />
	public bool IsConvertedData
	{
		get { return isConvertedData; }
		internal set { isConvertedData = value; }
	}

	private bool isConvertedData;

	/// <inheritdoc />
	public string ConversionMessage
	{
		get { return conversionMessage; }
		internal set { conversionMessage = value; }
	}

	private string conversionMessage;
}
