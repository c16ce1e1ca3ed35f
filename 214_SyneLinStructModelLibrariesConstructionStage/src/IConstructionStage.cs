using System.Collections.Generic;
using System.Runtime.InteropServices;
using GALVENO.DataModel;

namespace SyneLin.StructModel.Libraries.ConstructionStage
{
	/// <summary>
	/// A construction stage of the structure: from its time on, the structural elements it adds
	/// stand and the ones it removes are gone.
	/// </summary>
	[Guid("f7a2a3b7-dd46-4717-8507-4732ed53ff4d")]
	public interface IConstructionStage : IModelItem
	{
		/// <summary>
		/// Time of the stage; the stages follow one another by it.
		/// </summary>
		double Time { get; }

		IStageItemChanges StructuralElements { get; }
	}

	/// <summary>
	/// The items a construction stage adds to and removes from the stages before it.
	/// </summary>
	public interface IStageItemChanges
	{
		IEnumerable<IModelItem> AddedItems { get; }

		IEnumerable<IModelItem> RemovedItems { get; }
	}
}
