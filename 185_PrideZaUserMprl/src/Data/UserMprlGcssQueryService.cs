using PrideZa.UserMprl.Infrastructure;
using PrideZa.UserMprl.Infrastructure.Entities;
using System.Data.Entity;
using System.Threading.Tasks;

namespace PrideZa.UserMprl.Data
{
	/// <summary>
	/// Type safe class to do queries on EF User Mprl database
	/// </summary>
	/// <param name="context"></param>
	internal class UserMprlGcssQueryService(UserMprlEF6Context context)
		: IUserMprlGcssQueryService
	{
		private readonly UserMprlEF6Context _context = context;

		/// <summary>
		/// Returns cross-sections filtered by name
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		public async Task<GeneralCrossSection?> GetByName(string name)
		{
			// Parts are loaded eagerly; without Include, the returned section would have no parts.
			return await _context.GeneralCrossSections
				.Include(x => x.Parts)
				.FirstOrDefaultAsync(x => x.Name == name);
		}
	}
}
