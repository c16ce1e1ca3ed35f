/*
 * A Rectangle2D subtype with no added members; its constructors forward to the base, and the sized
 * one initializes by default.
 */
using System.Reflection;
namespace GALVENO.Geometry2D
{
	[Obfuscation(Feature = "renaming")]
	public sealed class Rectangle2DSlab : Rectangle2D
	{

		public Rectangle2DSlab ()
		{
		}

		public Rectangle2DSlab(bool initialize) : base ( initialize ){}

		public Rectangle2DSlab(double width, double height, bool initialize = true) : base ( width, height, initialize ){}


	}
}
