using System.Collections.Generic;
using Autodesk.AdvanceSteel.CADLink.Database;
using Autodesk.AdvanceSteel.Geometry;
using Autodesk.AdvanceSteel.Modelling;

namespace PrideZa.CADCommon
{
	/// <summary>
	/// A connection the user selected in the steel-detailing model: its point, the beams that meet
	/// there and the objects that make the connection (plates, bolts, welds, features).
	/// </summary>
	public class SelectionDescriptor
	{
		public int Id { get; set; }

		/// <summary>The connection's point (model units, millimetres).</summary>
		public Point3d ConnectionPoint { get; set; }

		/// <summary>Ids of the selected beams.</summary>
		public List<ObjectId> Beams { get; set; }

		/// <summary>The selected beams, opened.</summary>
		public List<Beam> SelectedBeams { get; set; }

		/// <summary>Ids of the objects of the connection.</summary>
		public List<ObjectId> ConectedObjects { get; set; }

		public bool ImportRecommendedWelds { get; set; }
	}
}
