using GALVENO.DataModel;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// ConnectedMember is reference to import member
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
