/*
 * Defines analysis-model records that write themselves as text cards in left-aligned 8-character
 * fields, using invariant culture and NastranFormat for real numbers. BaseList keeps grid-id lists
 * and can lay them out with '+' continuation lines. CBcond and CBush build their multi-line cards
 * in ToString from their properties, and CBcond writes each of its Edge rows on its own
 * continuation line.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace AnalysisModel
{
	#region  BaseList
	/// <summary>
	/// Base for records built from grid-id lists; both lists start empty, and the setters store the
	/// given list reference.
	/// </summary>
	public abstract class BaseList : AnalysisElemBase, IBaseList, ICloneable
	{
		public BaseList()
		{
			items = new List<int>();
			identList = new List<int>();
		}

		#region  IBaseList Members

		public int ID { get; set; }

		/// <summary>
		/// connections of grid points
		/// </summary>
		public IList<int> Items
		{
			get
			{
				return items;
			}
			set
			{
				items = value;
			}
		}
		/// <summary>
		/// connections of other elements with grid points
		/// </summary>
		public IList<int> IdentList
		{
			get
			{
				return identList;
			}
			set
			{
				identList = value;
			}
		}
		#endregion
		#region  object Overrides

		/// <summary>
		/// The base record writes no card text.
		/// </summary>
		public override string ToString()
		{
			return string.Empty;
		}
		#endregion

		protected string GetStringList()
		{
			string retString = string.Empty;
			if (items.Count > 0)
			{
				int i = 0;
				int pos = 2;
				foreach (int item in items)
				{
					retString += string.Format(CultureInfo.InvariantCulture, "{0,-8}", item);
					++pos;
					if (pos == 9 && i < items.Count - 1)
					{
						retString += string.Format(CultureInfo.InvariantCulture, "{0,-8}\n", "+");
						retString += string.Format(CultureInfo.InvariantCulture, "{0,-8}", "+");
						pos = 1;
					}
					i++;
				}
			}
			return retString;
		}

		#region Private properties (member variables)

		private IList<int> items;
		private IList<int> identList;

		#endregion
	}
	#endregion

	/// <summary>
	/// Row written by CBcond.ToString, where RC1 and RC2 are left blank unless positive.
	/// </summary>
	public class Edge
	{
		public int GE1 { get; set; }
		public int GE2 { get; set; }
		public int PD { get; set; }
		public int RC1 { get; set; }
		public int RC2 { get; set; }
	}
	/// <summary>
	/// Record 18: CBCOND (new format)
	/// </summary>
	public class CBcond : AnalysisElemBase
	{
		private int uid;
		private double length;
		/// <summary>
		/// ND defaults to 10 and the length multiplier to 1.
		/// </summary>
		private int nd = 10;
		//grid number table
		private int gc;
		private int cid;
		private double multiply = 1;

		public CBcond()
		{
			Edges = new List<Edge>();
		}
		/// <summary>
		/// The Edges list is new but holds the same Edge objects, so editing an edge affects both
		/// records.
		/// </summary>
		public CBcond(CBcond src)
		{
			this.uid = src.uid;
			this.length = src.length;
			this.nd = src.nd;
			this.gc = src.gc;
			this.cid = src.cid;
			this.multiply = src.multiply;
			this.Edges = new List<Edge>(src.Edges);
		}

		public int ID
		{
			get
			{
				return uid;
			}
			set
			{
				uid = value;
			}
		}

		public double UnitLength
		{
			get
			{
				return length;
			}
			set
			{
				length = value;
			}
		}

		public double Multiply
		{
			get
			{
				return multiply;
			}
			set
			{
				multiply = value;
			}
		}

		public int ND
		{
			get
			{
				return nd;
			}
			set
			{
				nd = value;
			}
		}

		public int GC
		{
			get
			{
				return gc;
			}
			set
			{
				gc = value;
			}
		}

		public int CID
		{
			get
			{
				return cid;
			}
			set
			{
				cid = value;
			}
		}
		public IList<Edge> Edges { get; set; }

		/// <summary>
		/// Writes a header line with the id, UnitLength times Multiply and ND, a line with GC and
		/// CID, an empty continuation line, then one line per edge. Every edge line but the last
		/// ends in '+'. With UnitLength 0.5 and Multiply 2, the length field holds 1 as formatted
		/// by NastranFormat.
		/// </summary>
		public override string ToString()
		{
			string fID = NastranFormat.DoubleToString(UnitLength * multiply);
			string retVal = string.Format(CultureInfo.InvariantCulture, "{0,-8}{1,-8}{2,-8}{3,-8}{4,-8}{5,-8}{6,-8}{7,-8}{8,-8}{9,-8}\n",
							"CBCOND", uid, string.Empty, fID, this.ND, string.Empty, string.Empty, string.Empty, string.Empty, "+");

			retVal += string.Format(CultureInfo.InvariantCulture, "{0,-8}{1,-8}{2,-8}{3,-8}{4,-8}{5,-8}{6,-8}{7,-8}{8,-8}{9,-8}\n",
							"+", this.GC, string.Empty, this.CID, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "+");

			//edges
			retVal += string.Format(CultureInfo.InvariantCulture, "{0,-8}{1,-8}{2,-8}{3,-8}{4,-8}{5,-8}{6,-8}{7,-8}{8,-8}{9,-8}\n",
"+", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "+");

			for (int i = 0; i < Edges.Count; i++)
			{
				string fplus = (i < Edges.Count - 1) ? "+" : string.Empty;
				string frc1 = (Edges[i].RC1 > 0) ? Edges[i].RC1.ToString() : string.Empty;
				string frc2 = (Edges[i].RC2 > 0) ? Edges[i].RC2.ToString() : string.Empty;

				retVal += string.Format(CultureInfo.InvariantCulture, "{0,-8}{1,-8}{2,-8}{3,-8}{4,-8}{5,-8}{6,-8}{7,-8}{8,-8}{9,-8}\n",
							"+", string.Empty, Edges[i].GE1, Edges[i].GE2, Edges[i].PD, string.Empty, frc1, frc2, string.Empty, fplus);
			}
			return retVal;
		}
	}

    /// <summary>
    /// Two-node 1D element carrying orientation components, principal directions and
    /// eccentricities, written as a two-line card.
    /// </summary>
    [Serializable()]
	public class CBush : AnalysisElemBase, IFemElement1D
	{
		private int eid;

		private int pid;

		private int gridPointA;

		private int gridPointB;

		//directions
		private double directionX;

		private double directionY;

		private double directionZ;

		//directions
		private double directionXPrinciple;

		private double directionYPrinciple;

		private double directionZPrinciple;

		private double length;

		private double alpha;

		/// <summary>
		/// With the default -1, or any value not above zero, ToString leaves the coordinate system
		/// field blank.
		/// </summary>
		private int cid = -1;

		/// <summary>
		/// The default relative position 0.5 is written on the continuation line.
		/// </summary>
		private double relPosition = 0.5;

		#region  IFemElement1D Members

		public int ID
		{
			get
			{
				return eid;
			}
			set
			{
				eid = value;
			}
		}

		public FemElement1DType Type { get; set; }

		public int IdPhysicalType1D
		{
			get
			{
				return pid;
			}
			set
			{
				pid = value;
			}
		}

		public int IdBeginNode
		{
			get
			{
				return gridPointA;
			}
			set
			{
				gridPointA = value;
			}
		}

		public int IdEndNode
		{
			get
			{
				return gridPointB;
			}
			set
			{
				gridPointB = value;
			}
		}

		public double DirectionX
		{
			get
			{
				return directionX;
			}
			set
			{
				directionX = value;
			}
		}

		public double DirectionY
		{
			get
			{
				return directionY;
			}
			set
			{
				directionY = value;
			}
		}

		public double DirectionZ
		{
			get
			{
				return directionZ;
			}
			set
			{
				directionZ = value;
			}
		}

		public double DirectionXPrinciple
		{
			get
			{
				return directionXPrinciple;
			}
			set
			{
				directionXPrinciple = value;
			}
		}

		public double DirectionYPrinciple
		{
			get
			{
				return directionYPrinciple;
			}
			set
			{
				directionYPrinciple = value;
			}
		}

		public double DirectionZPrinciple
		{
			get
			{
				return directionZPrinciple;
			}
			set
			{
				directionZPrinciple = value;
			}
		}

		public double EccentricityBeginX { get; set; }

		public double EccentricityBeginY { get; set; }

		public double EccentricityBeginZ { get; set; }

		public double EccentricityEndX { get; set; }

		public double EccentricityEndY { get; set; }

		public double EccentricityEndZ { get; set; }

		/// <summary>
		/// Each get builds a new vector, so changing the returned vector leaves the element
		/// unchanged; set copies the three components in.
		/// </summary>
		public GALVENO.Geometry3D.Vector3D EccentricityBegin
		{
			get
			{
				return new GALVENO.Geometry3D.Vector3D(EccentricityBeginX, EccentricityBeginY, EccentricityBeginZ);
			}

			set
			{
				EccentricityBeginX = value.DirectionX;
				EccentricityBeginY = value.DirectionY;
				EccentricityBeginZ = value.DirectionZ;
			}
		}

		public GALVENO.Geometry3D.Vector3D EccentricityEnd
		{
			get
			{
				return new GALVENO.Geometry3D.Vector3D(EccentricityEndX, EccentricityEndY, EccentricityEndZ);
			}

			set
			{
				EccentricityEndX = value.DirectionX;
				EccentricityEndY = value.DirectionY;
				EccentricityEndZ = value.DirectionZ;
			}
		}

		public double Length
		{
			get
			{
				return length;
			}
			set
			{
				length = value;
			}
		}

		public double Alpha
		{
			get
			{
				return alpha;
			}
			set
			{
				alpha = value;
			}
		}

		public int CId
		{
			get
			{
				return cid;
			}
			set
			{
				cid = value;
			}
		}

		public double RelPosition
		{
			get
			{
				return relPosition;
			}
			set
			{
				relPosition = value;
			}
		}

		#endregion

		public CBush()
		{

		}

		/// <summary>
		/// type of CBush Prestressing
		/// </summary>
		public PrestressingType TypeOfPrestressing { get; set; }

		#region  object Overrides

		/// <summary>
		/// The first line holds CBUSH, element, property and both grid ids, the three direction
		/// components and CId when positive, ending in '+'. The second line starts with '+' and
		/// holds RelPosition.
		/// </summary>
		public override String ToString()
		{
			string f1 = NastranFormat.DoubleToStringFormated(RelPosition);
			string f2 = string.Format(CultureInfo.InvariantCulture, "{0,-8}{1,-8}{2,-8}{3,-8}{4,-8}{5,-8:0.000}{6,-8:0.000}{7,-8:0.000}{8,-8}{9,-8}",
							"CBUSH", eid, pid, gridPointA, gridPointB, ValueToString(DirectionX), ValueToString(DirectionY), ValueToString(DirectionZ), (cid > 0) ? cid.ToString() : string.Empty, "+");

			string f3 = string.Format(CultureInfo.InvariantCulture, "{0,-8}{1,-8}", "+", f1);
			return f2 + "\n" + f3;
		}

		/// <summary>
		/// Infinite or NaN components become empty fields.
		/// </summary>
		private string ValueToString(double val)
		{
			if (double.IsInfinity(val) || double.IsNaN(val))
				return string.Empty;
			else
				return NastranFormat.DoubleToStringFormated(val);
		}
		#endregion

	}
}
