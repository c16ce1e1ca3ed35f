/*
 * Check member for 2D structures that adds nothing to its base and passes the validator through.
 */
using GALVENO.DataModel;
using GALVENO.ServiceTypes.BasicTypes;
using GALVENO.StructModel.Structure;

namespace GALVENO.Services.Common
{
	public class CheckMember2D : CheckMemberBase<ICheckPosition>, ICheckMember2D
	{
		public CheckMember2D(IValidator validator) : base(validator)
		{
		}
	}
}
