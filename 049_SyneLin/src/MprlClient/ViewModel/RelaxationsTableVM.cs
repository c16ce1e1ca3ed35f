/*
 * Row models for the relaxation editor. RatioRelaxation is one ratio row with its final relaxation
 * and its own list of DeltaRatio rows, and DeltaRatio is one row of a delta table. Ratio,
 * Relaxation and Delta notify through SetProperty. idRow is set from the load position, or to -1
 * for rows made by the parameterless constructors.
 */
using System.Collections.Generic;
using PrideZa.Mvvm.Vm;


namespace SyneLin.MprlClient.ViewModel
{
	public class RatioRelaxation : BindableBase
	{
		private double ratio;
		private double relaxation;
		private int idRow;

		private IList<DeltaRatio> deltas;

		public RatioRelaxation()
		{
			ratio = 0.0;
			relaxation = 0.0;
			idRow = -1;
			deltas = new List<DeltaRatio>();
		}

		public RatioRelaxation(double ratio, double relaxation, int idRow)
		{
			this.ratio = ratio;
			this.relaxation = relaxation;
			this.idRow = idRow;
			deltas = new List<DeltaRatio>();
		}

		/// <summary>
		/// No setter: the list created in the constructor is the one edited and saved.
		/// </summary>
		public IList<DeltaRatio> Deltas
		{
			get { return deltas; }
		}

		public double Ratio
		{
			get { return ratio; }
			set { SetProperty(ref ratio, value); }
		}

		public double Relaxation
		{
			get { return relaxation; }
			set { SetProperty(ref relaxation, value); }
		}
	}

	public class DeltaRatio : BindableBase
	{
		private double ratio;
		private double delta;
		private int idRow;

		public DeltaRatio()
		{
			ratio = 0.0;
			delta = 0.0;
			idRow = -1;
		}

		public DeltaRatio(double ratio, double delta, int idRow)
		{
			this.ratio = ratio;
			this.delta = delta;
			this.idRow = idRow;

		}

		public double Ratio
		{
			get { return ratio; }
			set { SetProperty(ref ratio, value); }
		}

		public double Delta
		{
			get { return delta; }
			set { SetProperty(ref delta, value); }
		}
	}
}
