/*
 * Element with attributes that serves as an ICheckMember, named "Member" by default.
 */
using GALVENO.DataModel;
using GALVENO.StructModel.Structure;

namespace GALVENO.Concrete.SingleCheckProject
{
	public class SimpleCheckMember : ElementWithAttributes, ICheckMember
	{
		public SimpleCheckMember ()
		{
			// default name
			Name = "Member";
		}
	}
}
