/*
 * Creates a design group that passes null to its base constructor, uses a NoRuleValidator and
 * takes its name from a localized resource string.
 */
using GALVENO.DataModel;
using GALVENO.StructModel;
using GALVENO.StructModel.Structure;
using GALVENO.ServicesCommon.Properties;

namespace GALVENO.Services.Common
{
	public class NotAssignedMembers : DesignGroup, INotAssignedMembers
	{
		public NotAssignedMembers()
			: base(null)
		{
			Validator = new NoRuleValidator();
			this.Name = Resources.NotAssignedMembers;
		}
	}
}
