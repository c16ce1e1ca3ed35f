using GALVENO.DataModel;
using GALVENO.Geometry2D;
using GALVENO.Geometry2D.Shapes;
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

		/// <summary>
		/// A general section of one component: the region of the given material moved by
		/// (horizontalAlign, verticalAlign), the section turned by rotation (radians); with an id of
		/// -1 the section keeps no id of its own.
		/// </summary>
		public ICrossSection CreateGeneralShape(IMaterial material, IRegion2D region, double horizontalAlign, double verticalAlign, double rotation, int id)
		{
			ShapeHelper.MoveRegion2D(region, new System.Windows.Vector(-horizontalAlign, -verticalAlign));
			var css = new CrossSectionGeneral
			{
				CrossSectionType = CrossSectionType.General,
				CrossSectionRotation = rotation,
			};
			if (id != -1)
			{
				css.Id = id;
			}

			css.Items.Add(new CssComponent(region, material));
			return css;
		}
	}
}
