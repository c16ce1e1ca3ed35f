namespace GALVENO.Results
{

    using System.Diagnostics;
    using GALVENO.DataModel;
	/// <summary>
	/// The debugger shows each value as position, result and owner, so a list of wrapped results
	/// reads along the member.
	/// </summary>
	[DebuggerDisplay("{Dx}: {Result} - {Owner}")]
	public class ResultWrapper<TResult>
	{

		/// <summary>
		/// Gets or sets the dx.
		/// </summary>
		/// <value>
		/// The dx.
		/// </value>
		public double Dx { get; set; }

		/// <summary>
		/// Gets or sets the result.
		/// </summary>
		/// <value>
		/// The result.
		/// </value>
		public TResult Result { get; set; }

		/// <summary>
		/// The owning model item is kept beside the value so a result can be traced back to what
		/// produced it.
		/// </summary>
		public IModelItem Owner { get; set; }


	}
}
