/*
 * Shared base for the wizard's BIM items; it adds no grid properties itself.
 */
namespace SyneLin.Wizard
{

    public class BIMBaseClass : PropertyGridViewModel
    {
        public BIMBaseClass()
        {
        }

        protected override void BuildProperties()
        {
        }
    }
}
