/*
 * String constants for application kinds; each value is the constant's name without the Ws prefix,
 * so WsFrame3D holds "Frame3D".
 */
namespace SyneLin.WsBase
{
	public static class WsAppFileExtensions
	{
		public const string WsSlab = "Slab";
		public const string WsPtSlab = "PtSlab";
		public const string WsFrame = "Frame";
		public const string WsBeam = "Beam";
		public const string WsColumn = "Column";
		public const string WsPilo = "Pilo";
		public const string WsSegment = "Segment";
		public const string WsCss = "Css";
		public const string WsBracket = "Bracket";
		public const string WsCon = "Con";
		public const string WsDet = "Det";
		public const string WsFrame3D = "Frame3D";
	}
}
