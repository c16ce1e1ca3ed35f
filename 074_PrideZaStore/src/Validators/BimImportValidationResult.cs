namespace PrideZa.Store.Validators
{
	/// <summary>
	/// Represents the result of validating an object (file)
	/// </summary>
	public struct BimImportValidationResult
	{
		/// <summary>
		/// Has the object been successfully validated.
		/// </summary>
		public BimImportValidationResultType Result { get; set; }
	}
}
