using GALVENO.StructModel.Structure;

namespace GALVENO.StructModel
{
	/// <summary>
	/// Creates the member data of a design code (see StructModelFactoriesBase).
	/// </summary>
	public interface IMemberDataFactory
	{
		/// <summary>
		/// New member data for beams, not yet in the model (see <see cref="Add"/>).
		/// </summary>
		IMemberData CreateBeamData();

		/// <summary>
		/// New member data for columns, not yet in the model (see <see cref="Add"/>).
		/// </summary>
		IMemberData CreateColumnData();

		/// <summary>
		/// The id the next member data added gets.
		/// </summary>
		int GetNextId();

		/// <summary>
		/// Puts the member data in the model under <see cref="GetNextId"/>.
		/// </summary>
		void Add(IMemberData memberData);
	}
}
