using GALVENO.DataModel;

namespace GALVENO.Services.ServicesCommon
{
	/// <summary>
	/// A model item that manages the items it is made of.
	/// </summary>
	public interface IModelItemCommonManager : IModelItem
	{
	}

	/// <summary>
	/// A model item carrying attributes.
	/// </summary>
	public interface IModelItemWithAttributes : IModelItem, IMemberAttributes
	{
	}
}
