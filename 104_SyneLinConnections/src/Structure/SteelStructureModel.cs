/*
 * Plain holder that groups a substructure, its loading and its geometrical model behind
 * ISteelStructureModel. Each property stores whatever is assigned and is null until set.
 */
using GALVENO.StructModel.Structure;

namespace SyneLin.Connections.Structure
{
	public class SteelStructureModel : ISteelStructureModel
	{
		private ISubStructure substructure;
		private ILoadingModel loading;
		private IGeometricalModel geometry;

		public ISubStructure Substructure { get => substructure; set => substructure = value; }
		public ILoadingModel Loading { get => loading; set => loading = value; }
		public IGeometricalModel Geometry { get => geometry; set => geometry = value; }
	}
}
