namespace PrideZa.BIM.Common
{
	using System.Collections.Generic;

	/// <summary>
	/// SorterResult class.
	/// </summary>
	public sealed class SorterResult
	{
		private readonly IReadOnlyList<Joint> _joints;

		/// <summary>
		/// Initializes a new instance of the <see cref="SorterResult" /> class.
		/// </summary>
		/// <param name="joints">Found joints.</param>
		public SorterResult(List<Joint> joints)
		{
			// The read-only wrapper still reflects later additions to the caller's list; a null
			// list throws here.
			this._joints = joints.AsReadOnly();
		}

		/// <summary>
		/// Gets found joints.
		/// </summary>
		public IReadOnlyList<Joint> Joints => this._joints;
	}
}
