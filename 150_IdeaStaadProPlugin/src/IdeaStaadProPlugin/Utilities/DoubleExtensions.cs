using System;

namespace IdeaStaadProPlugin.Utilities
{
	internal static class DoubleExtensions
	{
		public static double DegreesToRadians(this double degrees) => degrees * Math.PI / 180.0;
	}
}
