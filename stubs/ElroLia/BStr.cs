// Stands in for the COM string wrapper _bstr_t (global namespace) as the native model API of the
// outside analysis program "ElroLia" hands its names: a cell holding a pointer to the
// zero-terminated text (or null).

/// <summary>Wrapped BSTR: GetBSTR gives the address of the text pointer.</summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
public unsafe struct _bstr_t
{
	private System.IntPtr cell;

	internal _bstr_t(System.IntPtr cell)
	{
		this.cell = cell;
	}

	public char** GetBSTR()
	{
		return (char**)cell;
	}
}
