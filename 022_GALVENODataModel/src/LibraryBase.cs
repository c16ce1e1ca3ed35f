using System;

namespace GALVENO.DataModel
{
	/// <summary>
	/// Base class for the library classes.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(true)]
	public class LibraryBase : ElementWithAttributes, ILibraryItem
	{
		/// <summary>
		/// Setting Flags does not call Modify, unlike the attribute methods.
		/// </summary>
		public LibraryItemFlags Flags
		{
			get => flags;
			set => flags = value;
		}

		private LibraryItemFlags flags;
	}
}
