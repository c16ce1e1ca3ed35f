using System.Collections.Generic;
using System.Xml.Serialization;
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
		private ILoadGroup loadGroup;
		private IList<ILoadInPoint> loadsInPoint;
		private IList<ILoadOnLine> loadsOnLine;
		private List<ILoadOnSurface> loadsOnSurface;
		private List<IPointLoadOnLine> pointLoadsOnLine;
		private List<IStrainLoadOnLine> strainLoadsOnLine;
		private List<ISettlement> settlements;

		/// <summary>
		/// A new load case is a standard static one without description.
		/// </summary>
		public LoadCase()
		{
			type = LoadCaseSubType.Standard;
			loadType = LoadCaseType.LoadCaseType_Static;
			description = string.Empty;
			CreateMissingLists();
		}

		public override void OnLoad()
		{
			base.OnLoad();
			CreateMissingLists();
		}

		private void CreateMissingLists()
		{
			loadsInPoint = loadsInPoint ?? new List<ILoadInPoint>();
			loadsOnLine = loadsOnLine ?? new List<ILoadOnLine>();
			loadsOnSurface = loadsOnSurface ?? new List<ILoadOnSurface>();
			pointLoadsOnLine = pointLoadsOnLine ?? new List<IPointLoadOnLine>();
			strainLoadsOnLine = strainLoadsOnLine ?? new List<IStrainLoadOnLine>();
			settlements = settlements ?? new List<ISettlement>();
		}

		public LoadCaseSubType Type
		{
			get { return type; }
			set { if (type != value) { type = value; Modify(); } }
		}

		public bool IsSelfWeight => Type == LoadCaseSubType.SelfWeight;

		public bool IsPermanentPrestressing => Type == LoadCaseSubType.Prestress;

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
	
		/// <summary>
		/// The live lists of the loads of the case: loads added or removed here change the case.
		/// The loads are items of their own containers and are not written into the case's XML.
		/// </summary>
		[XmlIgnore]
		public IList<ILoadInPoint> LoadsInPoint
		{
			get { return loadsInPoint; }
			set { loadsInPoint = value; Modify(); }
		}

		[XmlIgnore]
		public IList<ILoadOnLine> LoadsOnLine
		{
			get { return loadsOnLine; }
			set { loadsOnLine = value; Modify(); }
		}

		[XmlIgnore]
		public IList<ILoadOnSurface> LoadsOnSurface
		{
			get { return loadsOnSurface; }
		}

		[XmlIgnore]
		public IList<IPointLoadOnLine> PointLoadsOnLine
		{
			get { return pointLoadsOnLine; }
		}

		[XmlIgnore]
		public IList<IStrainLoadOnLine> StrainLoadsOnLine
		{
			get { return strainLoadsOnLine; }
		}

		/// <summary>
		/// The load group the case belongs to: its kind, relation and factors rule how the case
		/// enters a combination. An item of its own container, not written into the case's XML.
		/// </summary>
		[XmlIgnore]
		public ILoadGroup LoadGroup
		{
			get { return loadGroup; }
			set { if (loadGroup != value) { loadGroup = value; Modify(); } }
		}

		[XmlIgnore]
		public IList<ISettlement> Settlements
		{
			get { return settlements; }
		}
	}
}
