namespace GALVENO.Services.Concrete.SectionModel
{
	/// <summary>
	/// Geometrical model of a reinforced section, made by an <see cref="IGeometricalModelCreator"/>
	/// and turned into the calculation model by an <see cref="IModelCreator"/>.
	/// </summary>
	public interface IReinforcedSectGeomModel
	{
	}

	/// <summary>
	/// Factory of the components of the geometrical section model.
	/// </summary>
	public interface IGeomSectCalcObjectFactory
	{
	}

	/// <summary>
	/// Factory of the components of the section calculation model.
	/// </summary>
	public interface ISectCalcObjectFactory
	{
	}

	/// <summary>
	/// Structural steel polygon of the geometrical section model.
	/// </summary>
	public interface IGeomSteelCssPolygonCompModel
	{
	}

	/// <summary>
	/// Pre-tensioned tendon of the geometrical section model.
	/// </summary>
	public interface IGeomPreTensionedTendonComponent
	{
	}

	/// <summary>
	/// Bonded post-tensioned tendon of the geometrical section model.
	/// </summary>
	public interface IGeomPostTensionedBondedTendonComponent
	{
	}
}
