namespace PrideZa.ConDesignProposer.Common
{
	/// <summary>
	/// feature type
	/// </summary>
	public static class FeatureTypes
	{
		/// <summary>
		/// feature type bolt
		/// </summary>
		public const string Bolt = "bolt";

		/// <summary>
		/// feature type weld
		/// </summary>
		public const string Weld = "weld";

		/// <summary>
		/// feature type end plate
		/// </summary>
		public const string EndPlate = "endplate";

		/// <summary>
		/// feature type shifted end plate
		/// </summary>
		public const string ShiftedEndPlate = "shiftedendplate";

		/// <summary>
		/// feature type stub
		/// </summary>
		public const string Stub = "stub";

		/// <summary>
		/// feature type plate to plate
		/// </summary>
		public const string PlateToPlate = "platetoplate";

		/// <summary>
		/// feature type splice plate
		/// </summary>
		public const string SplicePlate = "spliceplate";

		/// <summary>
		/// feature type gusset plate
		/// </summary>
		public const string GussetPlate = "gussetplate";

		/// <summary>
		/// feature type connecting plate
		/// </summary>
		public const string ConnectingPlate = "connectingplate";

		/// <summary>
		/// feature type fin plate
		/// </summary>
		public const string FinPlate = "finplate";

		/// <summary>
		/// feature type cleat
		/// </summary>
		public const string Cleat = "cleat";

		/// <summary>
		/// feature type anchoring
		/// </summary>
		public const string Anchoring = "anchoring";

		/// <summary>
		/// feature type opening
		/// </summary>
		public const string Opening = "opening";

		/// <summary>
		/// feature type general plate
		/// </summary>
		public const string GeneralPlate = "generalplate";

		/// <summary>
		/// feature type stiffener
		/// </summary>
		public const string Stiffener = "stiffener";

		/// <summary>
		/// feature type bolt grid
		/// </summary>
		public const string BoltGrid = "boltgrid";

		/// <summary>
		/// feature type pin grid
		/// </summary>
		public const string PinGrid = "pingrid";

		/// <summary>
		/// feature type mixed composed feature for end plates
		/// </summary>
		public const string EndPlateGroup = "group_endplate";

		/// <summary>
		/// feature type mixed composed feature for fin plates
		/// </summary>
		public const string FinPlateGroup = "group_finplate";

		/// <summary>
		/// all supported feature types
		/// </summary>
		public static readonly string[] AllSupportedFeatures =
			new string[]
			{
				Bolt,
				Weld,
				EndPlate,
				ShiftedEndPlate,
				Stub,
				PlateToPlate,
				SplicePlate,
				GussetPlate,
				ConnectingPlate,
				FinPlate,
				Cleat,
				Anchoring,
				Opening,
				GeneralPlate,
				Stiffener,
				BoltGrid,
				PinGrid,
				EndPlateGroup,
				FinPlateGroup
			};
	}
}
