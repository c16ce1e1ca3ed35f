namespace GALVENO.StructModel
{
	/// <summary>
	/// The indexes kept with a structural model (design members of check members, design members
	/// of 1D members ...).
	/// </summary>
	public interface IStructModelIndexes
	{
		/// <summary>
		/// Builds every index again from the items of the model.
		/// </summary>
		void CreateAllIndexes();
	}
}
