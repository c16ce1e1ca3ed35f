using System;
using GALVENO.DataModel;

namespace PrideZa
{
	/// <summary>
	/// Repository of the library entities (materials, sections ...) a new structural model is
	/// made with.
	/// </summary>
	public interface ILibEntityRepository : IDisposable
	{
		/// <summary>
		/// The repository's items of one kind (IMaterial, ICrossSection, IBoltAssembly ...).
		/// </summary>
		IContainer<T> GetContainer<T>() where T : class;

		/// <summary>
		/// Writes the repository to the file (the project's temp library file the check applications read).
		/// </summary>
		void ExportToFile(string fileName);
	}

	/// <summary>
	/// Makes library entity repositories.
	/// </summary>
	public interface ILibEntityReposFactory
	{
		/// <summary>
		/// A repository attached to the library items of the storage (the model's materials, sections
		/// and bolt assemblies) for the design code; name may be empty.
		/// </summary>
		ILibEntityRepository GetAttached(string name, IContainerStorage storage, GALVENO.CountryCode countryCode);
	}
}
