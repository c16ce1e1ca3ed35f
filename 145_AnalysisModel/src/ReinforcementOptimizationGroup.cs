namespace AnalysisModel
{
	using System;
	using System.Globalization;
	using System.Linq;

	/// <summary>
	/// Optimization bounds for a reinforcement list, written as one OPTIGRP line.
	/// </summary>
	public class ReinforcementOptimizationGroup : AnalysisElemBase, IReinforcementOptimizationGroup
	{
		private int listId;
		private double maxA;
		private double minA;
		private double initA;

		public ReinforcementOptimizationGroup()
		{
			listId = 0;
			maxA = 0;
			minA = 0;
			// NaN stands for "not set". ToString then leaves the initial area field blank.
			InitA = Double.NaN;
		}

		public int ListId
		{
			get
			{
				return listId;
			}

			set
			{
				listId = value;
			}
		}

		/// <summary>
		/// Gets or sets the maximum area of reinforcement (of the group) will be optimized.
		/// </summary>
		/// <value>
		/// Maximum area of reinforcement.
		/// </value>
		public double MaxA
		{
			get
			{
				return maxA;
			}

			set
			{
				maxA = value;
			}
		}

		/// <summary>
		/// Gets or sets the minimum area of reinforcement (of the group) will be optimized.
		/// </summary>
		/// <value>
		/// The minimum area of reinforcement.
		/// </value>
		public double MinA
		{
			get
			{
				return minA;
			}

			set
			{
				minA = value;
			}
		}

		/// <summary>
		/// Gets or sets the initial area of all reinforcement from the group.
		/// If not set initial area will be MinA.
		/// </summary>
		/// <value>
		/// The initial area of rein.
		/// </value>
		public double InitA
		{
			get
			{
				return initA;
			}

			set
			{
				initA = value;
			}
		}

		public override string ToString()
		{
			// Max is computed first, but the card takes the min value before the max.
			string maxNas = NastranFormat.DoubleToStringFormated(maxA);
			string minNas = NastranFormat.DoubleToStringFormated(minA);
			string initNas = "";
			if (!double.IsNaN(initA))
			{
				initNas = NastranFormat.DoubleToStringFormated(initA);
			}

			string retStr = string.Format(CultureInfo.InvariantCulture, "{0,-8}{1,-8}{2,-8}{3,-8}{4,-8}", "OPTIGRP", listId, minNas, maxNas, initNas);
			return retStr;
		}
	}
}
