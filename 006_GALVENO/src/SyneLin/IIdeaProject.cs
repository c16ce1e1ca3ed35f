using System;
using GALVENO.Services.Common;
using PrideZa;

namespace SyneLin
{
	/// <summary>
	/// An open project: its structural model service, where its files are, its library entities and
	/// its connection data store. Disposing it closes it.
	/// </summary>
	public interface IIdeaProject : IDisposable
	{
		IServiceInputParam ServiceInputParam { get; }

		ProjectLocationInfo ProjectLocation { get; }

		ProjectInfo ProjectInfo { get; }

		/// <summary>
		/// The library entities (materials, sections, bolt assemblies) the project's model is made with.
		/// </summary>
		ILibEntityRepository LibraryEntityRepository { get; set; }

		/// <summary>
		/// The store of the project's connections (their data, results and thumbnails).
		/// </summary>
		global::PrideZa.ConnectionDataStore.IConnectionDataStore ConnectionDataStore { get; set; }

		/// <summary>
		/// Writes the project's model.
		/// </summary>
		void Save();
	}
}
