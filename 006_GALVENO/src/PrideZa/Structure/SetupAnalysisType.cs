using PrideZa.ConnectionBasicTypes.Data;

namespace PrideZa.Structure
{
	/// <summary>
	/// Only members marked DataMember are serialized. Renaming them changes the serialized form.
	/// </summary>
	[System.Runtime.Serialization.DataContract]
	public struct SetupAnalysisType
	{
		/// <summary>
		/// Analysis type of solver
		/// </summary>
		[System.Runtime.Serialization.DataMember]
		public AnalysisModel.SolverAnalysisType AnalysisType { get; set; }

		/// <summary>
		/// Analysis mode which creates connection models from member or operation model
		/// </summary>
		[System.Runtime.Serialization.DataMember]
		public StructureModelType ModelType { get; set; }
	}
}
