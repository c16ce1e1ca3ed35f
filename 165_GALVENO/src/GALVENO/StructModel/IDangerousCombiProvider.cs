using System;

namespace GALVENO.StructModel
{
	/// <summary>
	/// Provides the dangerous combinations found for the items of a structural model.
	/// </summary>
	public interface IDangerousCombiProvider : IDisposable
	{
		/// <summary>
		/// Forgets every dangerous combination found so far.
		/// </summary>
		void Clear();
	}
}
