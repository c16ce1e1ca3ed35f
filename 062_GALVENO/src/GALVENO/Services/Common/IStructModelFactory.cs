using SyneLin.MPRL;

namespace GALVENO.Services.Common
{
	/// <summary>
	/// Makes a new project with an empty structural model in a working directory.
	/// </summary>
	public interface IStructModelFactory
	{
		IServiceInputParam Create(string workingPath, IMprlManager mprl, bool readOnly);
	}
}
