using GALVENO.DataModel;
using GALVENO.StructModel.Libraries.Material;

namespace GALVENO.StructModel.Libraries.CrossSection
{
	/// <summary>
	/// The cross-section factory of a storage: it makes sections of the materials of its material
	/// factory into the storage's containers. Its Create... members wait for the section shapes
	/// (see ICssFactory).
	/// </summary>
	public class CssFactory : ICssFactory
	{
		public CssFactory(IMaterialFactory materialFactory, IContainerStorage containerStorage)
		{
			MaterialFactory = materialFactory;
			ContainerStorage = containerStorage;
		}

		/// <summary>
		/// The factory the materials of the sections come from (may be null).
		/// </summary>
		public IMaterialFactory MaterialFactory { get; }

		/// <summary>
		/// The storage the sections are kept in.
		/// </summary>
		public IContainerStorage ContainerStorage { get; }
	}
}
