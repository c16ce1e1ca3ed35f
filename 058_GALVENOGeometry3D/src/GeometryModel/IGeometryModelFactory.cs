namespace GALVENO.Geometry3D.GeometryModel
{
	/// <summary>
	/// Factory of the geometry model items of a structural model (StructModelFED.GeometryModelFactory).
	/// </summary>
	public interface IGeometryModelFactory
	{
	}
}
