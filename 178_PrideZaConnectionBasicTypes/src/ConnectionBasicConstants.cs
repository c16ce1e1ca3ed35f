namespace PrideZa.ConnectionBasicTypes
{
	/// <summary>
	/// Constants for connection.
	/// </summary>
	public static class ConnectionBasicConstants
	{
		/// <summary> Label for Anchors </summary>
		public static readonly string AnchorLabel = "A";
		/// <summary> Label for Bolts </summary>
		public static readonly string BoltLabel = "B";
		/// <summary> Label for Pins </summary>
		public static readonly string PinLabel = "P";
	}
}
