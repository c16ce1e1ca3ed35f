namespace GALVENO.Results
{
	/// <summary>
	/// A result table item whose formulas a formula generator can write out.
	/// </summary>
	public interface ITableItemWithEquations
	{
	}
}
