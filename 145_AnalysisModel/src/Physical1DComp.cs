namespace AnalysisModel
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.Windows;

	using GALVENO;

	using Perst;

	/// <summary>
	/// Class Physical1DComp.
	/// </summary>
	[Serializable]
	public class Physical1DComp : Persistent
	{
		/// <summary>
		/// Serializable component of a composite beam section, persisted through Perst. It writes
		/// itself as a single continuation line of the PBCOMP card.
		/// </summary>
		private Point centreOfGravity;
		private double area;
		private int idMaterial;
		private double temperature;
		private double initialStrain;

		/// <summary>
		/// Gets the centre of gravity.
		/// </summary>
		/// <value>The centre of gravity.</value>
		public Point CentreOfGravity
		{
			get
			{
				return this.centreOfGravity;
			}
		}

		/// <summary>
		/// Gets the node ids.
		/// </summary>
		/// <value>The node ids.</value>
		public IList<int> NodeIds
		{
			get
			{
				return this.nodeIds;
			}
		}

		/// <summary>
		/// Gets the type of the comp.
		/// </summary>
		/// <value>The type of the comp.</value>
		public Physical1DCompType CompType
		{
			get
			{
				return this.compType;
			}
		}

		/// <summary>
		/// Gets the comp id.
		/// </summary>
		/// <value>The comp id.</value>
		public int CompId
		{
			get
			{
				return this.compId;
			}
		}

		/// <summary>
		/// Gets or sets the area.
		/// </summary>
		/// <value>The area.</value>
		public double Area
		{
			get
			{
				return this.area;
			}

			set
			{
				this.area = value;
			}
		}

		/// <summary>
		/// Gets the id material.
		/// </summary>
		/// <value>The id material.</value>
		public int IdMaterial
		{
			get
			{
				return this.idMaterial;
			}
		}

		/// <summary>
		/// Gets or sets the temperature.
		/// </summary>
		/// <value>The temperature.</value>
		public double Temperature
		{
			get
			{
				return this.temperature;
			}

			set
			{
				this.temperature = value;
			}
		}

		/// <summary>
		/// Gets or sets the initial strain.
		/// </summary>
		/// <value>The initial strain.</value>
		public double InitialStrain
		{
			get
			{
				return this.initialStrain;
			}

			set
			{
				this.initialStrain = value;
			}
		}

		/// <summary>
		/// Gets or sets the type of the interaction.
		/// </summary>
		/// <value>The type of the interaction.</value>
		public InteractionType TypeOfInteraction
		{
			get
			{
				return this.typeOfInteraction;
			}

			set
			{
				this.typeOfInteraction = value;
			}
		}

		private InteractionType typeOfInteraction;
		private Physical1DCompType compType;
		private int compId;
		private IList<int> nodeIds;

		/// <summary>
		/// For Perst.
		/// </summary>
		public Physical1DComp()
		{
			this.temperature = 0;
			this.initialStrain = 0;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Physical1DComp"/> class.
		/// </summary>
		/// <param name="centre">The centre.</param>
		/// <param name="area">  The area.</param>
		/// <param name="idMaterial">The id material.</param>
		/// <param name="compType">Type of the comp.</param>
		/// <param name="compId">  The comp id.</param>
		/// <param name="nodeIds">  The node Ids.</param>
		/// <param name="temperature">The temperature.</param>
		/// <param name="initialStrain">The initial strain.</param>
		public Physical1DComp(Point centre, double area, int idMaterial, Physical1DCompType compType, int compId, IList<int> nodeIds, double temperature = 0, double initialStrain = 0)
		{
			this.centreOfGravity = centre;
			this.area = area;
			this.idMaterial = idMaterial;
			this.temperature = temperature;
			this.initialStrain = initialStrain;
			this.compType = compType;
			this.compId = compId;
			// The node list is copied, so changes made later to the caller's list do not reach
			// this component.
			this.nodeIds = new List<int>(nodeIds);
		}

		/// <summary>
		/// The interaction type is not copied and falls back to its default value.
		/// </summary>
		public Physical1DComp(Physical1DComp src)
		{
			this.centreOfGravity = src.centreOfGravity;
			this.area = src.area;
			this.idMaterial = src.idMaterial;
			this.temperature = src.temperature;
			this.initialStrain = src.initialStrain;
			this.compType = src.compType;
			this.compId = src.compId;
			this.nodeIds = new List<int>(src.nodeIds);
		}

		/// <summary>
		/// Pass true only for the final component of the card. Every other line ends with "+" so
		/// the next continuation line joins it.
		/// </summary>
		public string GetString(bool last)
		{
			string xNastran = NastranFormat.DoubleToStringFormated(this.centreOfGravity.X);
			string yNastran = NastranFormat.DoubleToStringFormated(this.centreOfGravity.Y);
			string areaNastran = NastranFormat.DoubleToStringFormated(this.area);
			string temperatureNastran = NastranFormat.DoubleToStringFormated(this.temperature);
			string initialStrainNastran = NastranFormat.DoubleToStringFormated(this.initialStrain);
			string typeOfInteractionNastran = ((int)this.typeOfInteraction).ToString();
			const string formatStr = "{0,-8}{1,-8}{2,-8}{3,-8}{4,-8}{5,8}{6,8}{7,8}{8,8}{9,8}";
			// Field 6 is left blank. The last four fields are right-aligned in 8-character
			// columns, unlike the left-aligned fields before them.
			string retStr = string.Format(CultureInfo.InvariantCulture, formatStr, "+", xNastran, yNastran, areaNastran, this.idMaterial, string.Empty, temperatureNastran, initialStrainNastran, typeOfInteractionNastran, last ? string.Empty : "+");
			return retStr;
		}

		/// <summary>
		/// Determines whether the specified <see cref="object" /> is equal to this instance.
		/// </summary>
		/// <param name="obj">The object to compare with the current object.</param>
		/// <returns><c>true</c> if the specified <see cref="object" /> is equal to this instance; otherwise, <c>false</c>.</returns>
		public override bool Equals(object obj)
		{
			if (obj.GetType().Equals(typeof(Physical1DComp)))
			{
				Physical1DComp objT1 = (Physical1DComp)obj;
				const double eps = 1.0E-9;

				if (objT1.idMaterial == this.idMaterial
					&& GALVENO.Extension.IsEqual(objT1.area, this.area, eps)
					&& Math.Abs(GALVENO.Extension.Distance(objT1.centreOfGravity, this.centreOfGravity)) < eps)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Serves as a hash function for a particular type.
		/// </summary>
		/// <returns>A hash code for the current <see cref="T:System.Object" />.</returns>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}
}
