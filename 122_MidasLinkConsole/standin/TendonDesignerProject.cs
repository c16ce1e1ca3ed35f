// Stand-in for the tendon designer project of the prestressing design program
// (GALVENO.Prestress.TendonDesignerProject, in no part): what its project holds is shown by no line
// of the project. Making one does nothing.
using System.Threading.Tasks;
using GALVENO.Services.Common;

namespace GALVENO.Prestress.TendonDesignerProject
{
	public class TendonDesignerProject
	{
		public static Task CreateTendonDesignerProjectAsync(IServiceInputParam serviceInput, object arg1, object arg2, bool arg3)
		{
			return Task.CompletedTask;
		}
	}
}
