using System;

namespace SyneLin.WsLibCssService
{
	/// <summary>
	/// A material of the MPRL catalogue as the section dialogs hold it in a section's material slots;
	/// slots with the same Id are the same material. Only the members the built parts use.
	/// </summary>
	[Serializable]
	public class MaterialMprlData
	{
		public int Id { get; set; }
	}
}
