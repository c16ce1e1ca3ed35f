/*
 * Gives beams the inherited member data grid layout unchanged, adding no items and doing nothing
 * in its constructor.
 */
using PropertyGrid.Atributes;
using PropertyGrid.Models.PropertyItemModels;
using GALVENO.Services.Concrete.Ec2;
using GALVENO.Services.Setup.Concrete;
using PropertyGrid.PredefinedValidators;

namespace PropertyGrid.DescriptionTemplates.Type_Specific.Member_Data
{
	public class BeamDescription : MemberDataDescription
	{
		public BeamDescription()
		{
		}
	}
}
