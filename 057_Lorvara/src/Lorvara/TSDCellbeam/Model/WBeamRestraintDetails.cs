using System.Xml.Linq;
using Lorvara.TSDCellbeam.Helpers;
namespace Lorvara.TSDCellbeam.Model
{
		/// <summary>
		/// Presents LORVARA restraint (x,k) pair
		/// </summary>
	public class WBeamRestraintDetails : WBeamObject
	{
		/// <summary>
		/// points spacing for top restraint without define(m),0.0 will use the value of cleardist,or user can define between >0.05m and <1.0m
		/// </summary>
		public double DefaultTopSpacing { get; set; }
		/// <summary>
		/// points spacing for bottom restraint without define(m),0.0 will use the value of cleardist,or user can define between >0.05m and <1.0m
		/// </summary>
		public double DefaultBottomSpacing { get; set; }
		/// <summary>
		/// axial points spacing without define(m),0.0 will use the value of cleardist,or user can define between >0.05m and <1.0m
		/// </summary>
		public double DefaultAxialSpacing { get; set; }

		/// <summary>
		/// top restraint type
		/// </summary>
		public LorvaraBeamRestraintType TopType { get; set; }

		/// <summary>
		/// bottom restraint type
		/// </summary>
		public LorvaraBeamRestraintType BottomType { get; set; }

		/// <summary>
		/// axial restraint type
		/// </summary>
		public LorvaraBeamRestraintType AxialType { get; set; }
		/// <summary>
		/// Top flage restrain segments
		/// </summary>
		public WBeamCollection TopRestraintArray { get; set; }
		/// <summary>
		/// Bottom flage restrain segments
		/// </summary>
		public WBeamCollection BottomRestraintArray { get; set; }

		/// <summary>
		/// Axial flage restrain segments
		/// </summary>
		public WBeamCollection AxialRestraintArray { get; set; }

		/// <summary>
		/// whether auto provision to top flange
		/// </summary>
		public bool TopFlangeAutoProvision { get; set; }
		/// <summary>
		/// class constructor
		/// </summary>
		public WBeamRestraintDetails()
		{
			// The handle marks this object as the restraint-array block; it is set here so every
			// instance carries its object type before any processing.
			Handle = (int)WBeamObjectType.WBObjRestraintArrays;
			// The three arrays share the same settings and each holds WBeamRestraintSegment items;
			// they are created here so Process never meets a null collection.
			TopRestraintArray = new WBeamCollection(1020, "RestraintData",
			"Length", typeof(WBeamRestraintSegment));
			BottomRestraintArray = new WBeamCollection(1020, "RestraintData",
				"Length", typeof(WBeamRestraintSegment));
			AxialRestraintArray = new WBeamCollection(1020, "RestraintData",
				"Length", typeof(WBeamRestraintSegment));
		}

		/// <summary>
		/// Each call handles one property in the given direction; the order of calls sets the order
		/// the values are handled in.
		/// </summary>
		internal override  void Process(XElement xe, LorvaraProcessType pType)
		{
			// A spacing of 0.0 means the clear distance is used instead; any other value is
			// expected to lie between 0.05 m and 1.0 m.
			LorvaraHelper.Process<WBeamRestraintDetails, double>(xe,this,x=>x.DefaultTopSpacing,pType);
			LorvaraHelper.Process<WBeamRestraintDetails, double>(xe,this,x=>x.DefaultBottomSpacing,pType);
			LorvaraHelper.Process<WBeamRestraintDetails, double>(xe,this,x=>x.DefaultAxialSpacing,pType);
			LorvaraHelper.Process<WBeamRestraintDetails, LorvaraBeamRestraintType>(xe, this, x => x.TopType, pType);
			LorvaraHelper.Process<WBeamRestraintDetails, LorvaraBeamRestraintType>(xe, this, x => x.BottomType, pType);
			LorvaraHelper.Process<WBeamRestraintDetails, LorvaraBeamRestraintType>(xe, this, x => x.AxialType,pType);
			LorvaraHelper.Process<WBeamRestraintDetails, WBeamCollection>(xe,this,x=>x.TopRestraintArray,pType);
			LorvaraHelper.Process<WBeamRestraintDetails, WBeamCollection>(xe,this,x=>x.BottomRestraintArray,pType);
			LorvaraHelper.Process<WBeamRestraintDetails, WBeamCollection>(xe, this, x => x.AxialRestraintArray, pType);
			LorvaraHelper.Process<WBeamRestraintDetails, bool>(xe,this,x=>x.TopFlangeAutoProvision,pType);
		}
	}
}
