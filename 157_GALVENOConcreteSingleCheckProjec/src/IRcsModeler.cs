using System.Collections.Generic;

namespace GALVENO.Concrete.SingleCheckProject
{
	/// <summary>
	/// Functions of the section-check modeler that a project can switch on.
	/// </summary>
	public enum RcsFuncion
	{
		/// <summary>Time-dependent analysis.</summary>
		CalculationTDA,
	}

	/// <summary>
	/// The section-check modeler as its host sees it: the functions switched on and saving the project.
	/// </summary>
	public interface IRcsModeler
	{
		IList<RcsFuncion> GetFunctionality();

		void SetOnOffFunctionalityTDA(bool on);

		bool Save();

		bool SaveAs(string path);

		string SaveFileFilter();

		string FilePath();
	}
}
