using System;

namespace GALVENO.DataModel
{
	/// <summary>
	/// Origin of a library item.
	/// </summary>
	public enum LibraryItemFlags
	{
		None = 0,
		Master = 1,
		License = 2
	}

	/// <summary>
	/// Item of a library (material, cross-section ...).
	/// </summary>
	public interface ILibraryItem
	{
		LibraryItemFlags Flags { get; set; }
	}
}
