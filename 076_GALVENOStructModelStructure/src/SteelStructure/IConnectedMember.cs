using GALVENO.DataModel;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// The members of ConnectedMember that its callers use through the interface.
	/// </summary>
	public interface IConnectedMember
	{
		IModelItem DesignMember { get; set; }
		bool IsContinuous { get; set; }
		string OriginalModelId { get; set; }
		bool BearingMember { get; set; }
		int Id { get; set; }
		ConnectionPoint Connection { get; }
		bool IsUserEdited { get; }
	}
}
