namespace GALVENO.StructModel
{
	/// <summary>
	/// What is known about how a structural model was read: whether its data were converted from
	/// an older version, with the message of the conversion.
	/// </summary>
	public interface IStructuralModelInfo
	{
		bool IsConvertedData { get; }
		string ConversionMessage { get; }
	}
}
