using GALVENO.DataModel;

namespace GALVENO.StructModel
{
	/// <summary>
	/// Origin of a structural model (see IStructuralModelOrigin).
	/// </summary>
	public class StructuralModelOrigin : PersistentBase, IStructuralModelOrigin
	{
		private string generatorAssemblyName;
		private string generatorTypeName;
		private object generatorData;

		public StructuralModelOrigin()
		{
		}

		public StructuralModelOrigin(string generatorAssemblyName, string generatorTypeName, object generatorData)
		{
			this.generatorAssemblyName = generatorAssemblyName;
			this.generatorTypeName = generatorTypeName;
			this.generatorData = generatorData;
		}

		public string GeneratorAssemblyName
		{
			get { return generatorAssemblyName; }
		}

		public string GeneratorTypeName
		{
			get { return generatorTypeName; }
		}

		public object GeneratorData
		{
			get { return generatorData; }
		}

		/// <summary>
		/// Which version of the source program's data the model came from (an importer's tag).
		/// </summary>
		public string VersionOriginalData { get; set; }
	}
}
