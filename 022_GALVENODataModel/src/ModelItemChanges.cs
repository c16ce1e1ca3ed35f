using System;

namespace GALVENO.DataModel
{
	/// <summary>
	/// Kind of change of a model item.
	/// </summary>
	[Flags]
	public enum ModelItemChangeFlags
	{
		None = 0,
		Add = 1,
		Change = 2,
		Delete = 4
	}

	/// <summary>
	/// Record of a change of a model item.
	/// </summary>
	public interface IChangedItemRecord
	{
		Guid ContainerId { get; set; }

		int ModelItemId { get; set; }

		ModelItemChangeFlags Flags { get; set; }
	}
}
