using GALVENO.Services.Common;
using SyneLin.MPRL;

namespace SyneLin.IdeaProject
{
	/// <summary>
	/// Makes the project of a working directory on its Perst database.
	/// </summary>
	public class PerstStructModelFactory : IStructModelFactory
	{
		public IServiceInputParam Create(string workingPath, IMprlManager mprl, bool readOnly)
		{
			return IdeaProjectTools.OpenProjectFromDir(workingPath, mprl, null, null, readOnly);
		}
	}
}
