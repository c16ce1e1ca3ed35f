using CI.Extension;
using System.Globalization;

namespace AnalysisModel
{
	/// <summary>
	/// Spojeni dvou gridPointu
	/// </summary>
	public class CGap : AnalysisElemBase, ICGap
	{
        /// <summary>
        /// ID
        /// </summary>
        private int uid;
		private int pid;
		private int gridPointA;
		private int gridPointB;

		/// <summary>
		/// Unikatni cislo prvku. (1 až 99999999)
		/// </summary>
		/// <remarks>
		/// Note: This field corresponds to GEOM1.GEOMIN.Id in Concrete Model.
		/// </remarks>
		public int ID
		{
			get { return uid; }
			set { uid = value; }
		}

		/// <summary>
		/// Jednoznačné číslo GPROP pro vlastnosti ve spojení.
		/// </summary>
		/// <remarks>
		/// Note: This field corresponds to GEOM1.GEOMIN.Mat in Concrete Model.
		/// </remarks>
		public int IdPhysicalType1D
		{
			get { return pid; }
			set { pid = value; }
		}

		/// <summary>
		/// Jednoznačné číslo počátečního gridu.
		/// </summary>
		public int IdBeginNode
		{
			get { return gridPointA; }
			set { gridPointA = value; }
		}

		/// <summary>
		/// Jednoznačné číslo koncového gridu.
		/// </summary>
		public int IdEndNode
		{
			get { return gridPointB; }
			set { gridPointB = value; }
		}

		public override string ToString()
		{
			// Writes one fixed-width CGAP card with five 8-character left-aligned fields: card
			// name, element ID, property ID, begin grid and end grid. Invariant culture keeps the
			// integers free of locale separators; a value longer than eight characters widens its
			// field and shifts every later column.
			return string.Format(CultureInfo.InvariantCulture,
				"{0,-8}{1,-8}{2,-8}{3,-8}{4,-8}",
				"CGAP",
				uid,
				pid,
				gridPointA,
				gridPointB
				);
		}
	}
}
