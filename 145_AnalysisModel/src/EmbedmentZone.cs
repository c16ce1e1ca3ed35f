namespace AnalysisModel
{
	/// <summary>
	/// Represents information about one embedment zone.
	/// </summary>
	/// <seealso cref="AnalysisModel.IEmbedmentZone" />
	public class EmbedmentZone : IEmbedmentZone
	{
		/// <summary>
		/// Gets the position of embedment zone
		/// </summary>
		/// <value>
		/// The position.
		/// </value>
		public double Position
		{
			get;
			set;
		}
		/// <summary>
		/// Gets the anchor length for area in direction along section.
		/// </summary>
		/// <value>
		/// The z plus.
		/// </value>
		public double ZPlus
		{
			get;
			set;
		}

		/// <summary>
		/// Gets the anchor length for area in direction opposite to section.
		/// </summary>
		/// <value>
		/// The z minus.
		/// </value>
		public double ZMinus
		{
			get;
			set;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="EmbedmentZone" /> class.
		/// </summary>
		/// <param name="position">The position.</param>
		/// <param name="zPlus">The z plus.</param>
		/// <param name="zMinus">The z minus.</param>
		public EmbedmentZone(double position, double zPlus, double zMinus)
		{
			// The values are stored as given, with no check on sign or order.
			Position = position;
			ZPlus = zPlus;
			ZMinus = zMinus;
		}
	}
}
