using GALVENO.DataModel;
using SyneLin.BriviDex;

namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// Load case of the structural model.
	/// </summary>
	[IdeaAddToXML]
	public class LoadCase : ElementWithAttributes, ILoadCase
	{
		private LoadCaseSubType type;
		private LoadCaseType loadType;
		private string description;

		/// <summary>
		/// A new load case is a standard static one without description.
		/// </summary>
		public LoadCase()
		{
			type = LoadCaseSubType.Standard;
			loadType = LoadCaseType.LoadCaseType_Static;
			description = string.Empty;
		}

		public LoadCaseSubType Type
		{
			get { return type; }
			set { if (type != value) { type = value; Modify(); } }
		}

		public LoadCaseType LoadType
		{
			get { return loadType; }
			set { if (loadType != value) { loadType = value; Modify(); } }
		}

		public string Description
		{
			get { return description; }
			set { if (description != value) { description = value; Modify(); } }
		}
	}
}
