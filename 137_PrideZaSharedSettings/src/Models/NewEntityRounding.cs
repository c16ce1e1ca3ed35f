/*
 * Rounding values for new plates, bolt spacing and welds, plus a PreferredRounding for other
 * entities; unset doubles are 0.
 */
using GALVENO.ApplicationSettings.PreDesign;

using Newtonsoft.Json;

namespace PrideZa.SharedSettings.Models
{
	public class NewEntityRounding
	{
		public double PlateDimensions { get; set; }

		public double PlateThickness { get; set; }

		public double BoltSpacing { get; set; }

		public double WeldSize { get; set; }

		public PreferredRounding OtherEntityRounding { get; set; }
	}
}
