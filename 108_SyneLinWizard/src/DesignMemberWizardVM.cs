/*
 * Design member view model with publicly settable Id and Name and a list of member ids; the grid
 * lists Id and Name, and ToString returns Name, null when unset.
 */
namespace SyneLin.Wizard
{
    using System.Collections.Generic;

    public class DesignMemberWizardVM : PropertyGridViewModel
    {
        public int Id
        {
            get;
            set;
        }

        public string Name
        {
            get;
            set;
        }

        public override string ToString()
        {
            return this.Name;
        }

        protected override void BuildProperties()
        {
            this.AddCategory(DefaultCategory, "Properties");
            this.AddNumber(DefaultCategory, "Id", "Id", null, null, null, true);
            this.AddString(DefaultCategory, "Name", "Name", null, null, true);
        }

        public List<int> Members { get; set; } = new List<int>();
    }
}
