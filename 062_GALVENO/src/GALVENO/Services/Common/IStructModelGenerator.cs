using SyneLin.MPRL;

namespace GALVENO.Services.Common
{
	/// <summary>
	/// Makes a project (a structural model in a working directory) from the file of another
	/// program or format.
	/// </summary>
	public interface IStructModelGenerator
	{
		/// <summary>
		/// Converts the source file into the project; a null project is made anew.
		/// </summary>
		CI.Imports.IImportResult Import(string workingPath, string sourceFilePath, IMprlManager mprl, object importSettingParam, ref IServiceInputParam serviceInputParam);
	}
}
