/*
 * Holds one System.Drawing.Color for each element of the 3D scene and its background, such as
 * members, plates, bolts, supports, loads and reinforcement. It has only auto-properties with no
 * logic, so an unset property keeps default(Color), which is Color.Empty.
 */
using System.Drawing;

using Newtonsoft.Json;

namespace PrideZa.SharedSettings.Models
{
	public class Colors
	{
		public Color BackgroundTop { get; set; }

		public Color BackgroundBottom { get; set; }

		public Color Members { get; set; }

		public Color Plates { get; set; }

		public Color Bolts { get; set; }

		public Color Welds { get; set; }

		public Color Concrete { get; set; }

		public Color Timber { get; set; }

		public Color CurrentSelection { get; set; }

		public Color ConcreteSupports { get; set; }

		public Color SteelSupports { get; set; }

		public Color ConcreteLoad { get; set; }

		public Color SteelLoad { get; set; }

		public Color LeaderLine { get; set; }

		public Color ReinforcementBars { get; set; }

		public Color ReinforcementStirrups { get; set; }

		public Color Tendon { get; set; }

		public Color BearingPlates { get; set; }
	}
}
