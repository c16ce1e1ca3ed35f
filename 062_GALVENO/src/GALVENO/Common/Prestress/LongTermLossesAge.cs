namespace GALVENO.Common.Prestress
{
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.Linq;
	using System.Xml.Serialization;

	using GALVENO.Geometry2D;
	using GALVENO.Services.Prestress;

	/// <summary>
	/// The image of ILongTermLossesAge
	/// </summary>
	[Serializable]
	[DebuggerDisplay("Time={Time}; SigmaTot={SigmaTot}")]
	public class LongTermLossesAge : ILongTermLossesAge
	{
		/// <summary>
		/// The corrected creep increments
		/// </summary>
		[XmlIgnore]
		public IDictionary<double, ICreepIncrement> CreepIncrements { get { return this.creepIncrements; } }

		/// <summary>
		/// Gets or sets age
		/// </summary>
		public TimeAxisAge Age { get; set; }

		/// <summary>
		/// Gets or sets time
		/// </summary>
		public double Time { get; set; }

		/// <summary>
		/// Gets or sets relaxation
		/// </summary>
		public double Relaxation { get; set; }

		/// <summary>
		/// Gets or sets non-corrected relaxation
		/// </summary>
		public double NonCorrectedRelaxation { get; set; }

		/// <summary>
		/// Gets or sets Creep
		/// </summary>
		public double Creep { get; set; }

		/// <summary>
		/// Gets or sets Shrinkage
		/// </summary>
		public double Shrinkage { get; set; }

		/// <summary>
		/// Gets or sets Delta shrinkage
		/// </summary>
		[XmlIgnore]
		public double DeltaShrinkage { get; set; }

		/// <summary>
		/// Gets or sets SigmaE
		/// </summary>
		public double SigmaE { get; set; }

		/// <summary>
		/// Gets or sets EpsE
		/// </summary>
		public double EpsE { get; set; }

		/// <summary>
		/// Gets or sets Sigmac,qp
		/// </summary>
		public double SigmacQP { get; set; }

		/// <summary>
		/// Gets total sigma
		/// </summary>
		public double SigmaTot
		{
			get
			{
				// The total stress is the plain sum of the elastic part and the shrinkage, creep
				// and relaxation losses, so the losses must carry their sign. Recomputed on each
				// read and not stored.
				return this.SigmaE + this.Shrinkage + this.Creep + this.Relaxation;
			}
		}

		/// <summary>
		/// Initial tendon tension according to prestressing model = start of the Age 0 from which
		/// the long term losses are calculated
		/// </summary>
		public double SigmaIni { get; set; }

		/// <summary>
		/// The corrected creep increments
		/// </summary>
		private IDictionary<double, ICreepIncrement> creepIncrements = new Dictionary<double, ICreepIncrement>();
	}
}
