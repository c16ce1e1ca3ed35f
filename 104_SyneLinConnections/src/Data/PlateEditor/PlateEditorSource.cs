namespace SyneLin.Connections.Data.PlateEditor
{
	/// <summary>
	/// What a plate hands to the plate editor (IPlate.GetPlateEditorSource).
	/// </summary>
	public class PlateEditorSource
	{
	}

	/// <summary>
	/// What the bolt grid editor hands back for a grid: its editing flags.
	/// </summary>
	public class BoltGridEditorData
	{
		[System.Flags]
		public enum Flags
		{
			None = 0,

			/// <summary>
			/// The grid is split into single connectors (mini connectors).
			/// </summary>
			Explode = 1,
		}

		public Flags EditorFlags { get; set; }
	}
}
