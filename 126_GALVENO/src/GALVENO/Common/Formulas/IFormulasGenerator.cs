using GALVENO.Results;

namespace GALVENO.Common.Formulas
{
	/// <summary>
	/// Builds the formula text (LaTeX) of a result table item.
	/// </summary>
	public interface IFormulasGenerator
	{
		string GetFormulas(ITableItemWithEquations item);

		string GetFormulas(ITableItemWithEquations item, string headerSuffix, bool isCompact = true);
	}
}
