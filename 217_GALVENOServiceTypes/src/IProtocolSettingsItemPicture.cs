namespace GALVENO.ServiceTypes
{
	/// <summary>
	/// One picture of the protocol: its name, whether it is printed and the presenter kind that
	/// draws it.
	/// </summary>
	public interface IProtocolSettingsItemPicture
	{
		bool PrintPicture { get; set; }

		string PictureName { get; set; }

		object PresenterType { get; set; }
	}
}
