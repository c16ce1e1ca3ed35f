/*
 * A Rectangle2D subtype with no members of its own; each constructor forwards to the base, and the
 * sized one initializes unless told otherwise.
 */
using System.Reflection;
namespace GALVENO.Geometry2D
{
	[Obfuscation(Feature = "renaming")]
	public sealed class RectangleTwoWaySlab : Rectangle2D
	{
		public RectangleTwoWaySlab ()
		{
		}

		public RectangleTwoWaySlab(bool initialize) : base ( initialize ){}

		public RectangleTwoWaySlab(double width, double height, bool initialize = true) : base ( width, height, initialize ){}
	}
}
