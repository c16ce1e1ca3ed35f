namespace GALVENO.Services.Common
{
	/// <summary>
	/// One record of the bill of materials that a price calculator prices; no file reads or writes
	/// any of its values, so it declares none.
	/// </summary>
	public class BOMRecord
	{
	}
}
