using System.Windows.Media;

namespace SyneLin.WsBase.SharedSettings
{
	/// <summary>
	/// How the parts of the 3D scene are made see-through.
	/// </summary>
	public enum Transparency
	{
		No,
		Transparent,
		Transparent45,
		TransparentGray,
		OnlyEdges,
	}

	/// <summary>
	/// The colours of the scene's items (members, plates, bolts, welds, concrete, timber, loads,
	/// supports, reinforcement, the current selection, leader texts) and its transparency.
	/// </summary>
	public class PaletteSettingData
	{
		public Color Members { get; set; }
		public Color Plates { get; set; }
		public Color Bolts { get; set; }
		public Color Welds { get; set; }
		public Color Concrete { get; set; }
		public Color Timber { get; set; }
		public Color Current { get; set; }
		public Color SteelLoad { get; set; }
		public Color SteelSupport { get; set; }
		public Color Reinforcement { get; set; }
		public Color LeaderLineText { get; set; }
		public Transparency TransparencySetting { get; set; }
	}
}
