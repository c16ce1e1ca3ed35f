/*
 * A Rectangle2D subtype with no added members; both constructors pass straight through to the
 * base.
 */
using System.Reflection;
namespace GALVENO.Geometry2D
{
	[Obfuscation(Feature = "renaming")]
	public sealed class Rectangle2DCompressionMember : Rectangle2D
	{
		public Rectangle2DCompressionMember ()
		{
		}

		public Rectangle2DCompressionMember(bool initialize) : base ( initialize )
		{
		}
	}
}
